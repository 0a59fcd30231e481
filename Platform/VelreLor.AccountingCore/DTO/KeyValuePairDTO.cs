namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// A key with its text value (a custom field and its value, a commitment and its description).
    /// </summary>
    public class KeyValuePairDTO
    {
        /// <summary>
        /// Creates the pair.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public KeyValuePairDTO(string key, string value)
        {
            Key = key;
            Value = value;
        }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }
    }
}
