using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Metadata
{
    /// <summary>
    /// What a client needs to show and check one field: label, type, lengths, format and choice list.
    /// </summary>
    public class PropertyMetadata
    {
        /// <summary>
        /// Gets or sets the property name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the label of the field.
        /// </summary>
        public string FieldLabel { get; set; }

        /// <summary>
        /// Gets or sets the company's own description of the field.
        /// </summary>
        public string CustomDescription { get; set; }

        /// <summary>
        /// Gets or sets the type of the field.
        /// </summary>
        public string FieldType { get; set; }

        /// <summary>
        /// Gets or sets the choice list of the field (null when it has none).
        /// </summary>
        public TSCustomList CustomList { get; set; }

        /// <summary>
        /// Gets or sets the default value.
        /// </summary>
        public int DefaultValue { get; set; }

        /// <summary>
        /// Gets or sets the longest formatted text.
        /// </summary>
        public int? FormattedMaxLength { get; set; }

        /// <summary>
        /// Gets or sets the longest unformatted text.
        /// </summary>
        public int? UnformattedMaxLength { get; set; }

        /// <summary>
        /// Gets or sets the number of decimal places.
        /// </summary>
        public int DecimalPlaces { get; set; }

        /// <summary>
        /// Gets or sets the example of the key format.
        /// </summary>
        public string ExampleFormat { get; set; }

        /// <summary>
        /// Gets or sets the example of the key format with the section names.
        /// </summary>
        public string ExampleFormatWithSectionNames { get; set; }

        /// <summary>
        /// Gets or sets whether the field is visible (null when not set).
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Gets or sets whether the field is required (null when not set).
        /// </summary>
        public bool? RequiredField { get; set; }

        /// <summary>
        /// Gets or sets whether the field is read-only.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets whether the text is upper case.
        /// </summary>
        public bool AllCaps { get; set; }

        /// <summary>
        /// Gets or sets whether the field is right justified.
        /// </summary>
        public bool RightJustify { get; set; }

        /// <summary>
        /// Gets or sets whether the number is a percent.
        /// </summary>
        public bool Percent { get; set; }

        /// <summary>
        /// Gets or sets whether the number may be negative.
        /// </summary>
        public bool Signed { get; set; }

        /// <summary>
        /// Gets or sets whether the field is totalled.
        /// </summary>
        public bool TotalThisField { get; set; }

        /// <summary>
        /// Gets or sets whether the number shows thousands separators.
        /// </summary>
        public bool Commas { get; set; }

        /// <summary>
        /// Gets or sets whether zero is not allowed.
        /// </summary>
        public bool DisallowZero { get; set; }

        /// <summary>
        /// Gets or sets whether zero is shown blank.
        /// </summary>
        public bool LeaveBlankIfZero { get; set; }

        /// <summary>
        /// Returns a copy of this metadata (the choice list is shared).
        /// </summary>
        /// <returns>The copy.</returns>
        public PropertyMetadata Clone()
        {
            return (PropertyMetadata)MemberwiseClone();
        }
    }
}
