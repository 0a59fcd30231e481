namespace VelreLor.AccountingCore.Metadata
{
    /// <summary>
    /// The metadata of one property under the name it is looked up by.
    /// </summary>
    public class PropertyMetadataKeyValuePair
    {
        /// <summary>
        /// Creates the pair.
        /// </summary>
        /// <param name="key">The name the metadata is looked up by.</param>
        /// <param name="metadata">The metadata.</param>
        public PropertyMetadataKeyValuePair(string key, PropertyMetadata metadata)
        {
            Key = key;
            Metadata = metadata;
        }

        /// <summary>
        /// Gets the name the metadata is looked up by.
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// Gets the metadata.
        /// </summary>
        public PropertyMetadata Metadata { get; }
    }
}
