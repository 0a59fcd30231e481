using System.Collections.Generic;

namespace VelreLor.AccountingCore.Metadata
{
    /// <summary>
    /// The metadata of the properties of one class (or metadata alias).
    /// </summary>
    public class PropertyMetadataList
    {
        /// <summary>
        /// Creates the list.
        /// </summary>
        /// <param name="className">The class or alias the metadata describes.</param>
        /// <param name="metadataList">The metadata by property.</param>
        public PropertyMetadataList(string className, List<PropertyMetadataKeyValuePair> metadataList)
        {
            ClassName = className;
            MetadataList = metadataList;
        }

        /// <summary>
        /// Gets the class or alias the metadata describes.
        /// </summary>
        public string ClassName { get; }

        /// <summary>
        /// Gets the metadata by property.
        /// </summary>
        public List<PropertyMetadataKeyValuePair> MetadataList { get; }
    }
}
