namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The key field info.
    /// </summary>
    public class KeyFieldInfo
    {
        /// <summary>
        /// Gets or sets the example format.
        /// </summary>
        public string ExampleFormat { get; set; }

        /// <summary>
        /// Gets or sets the example of the key format with the section names.
        /// </summary>
        public string ExampleFormatWithSectionNames { get; set; }

        /// <summary>
        /// Gets or sets the unformatted max length.
        /// </summary>
        public int UnformattedMaxLength { get; set; }
    }
}
