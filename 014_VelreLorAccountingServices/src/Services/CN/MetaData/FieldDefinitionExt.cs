namespace VelreLor.AccountingServices.Services.CN.MetaData
{
    using System;

    /// <summary>
    /// Extended field definition class
    /// </summary>
    public class FieldDefinitionExt
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FieldDefinitionExt"/> class.
        /// </summary>
        public FieldDefinitionExt()
        {
            // Fields are visible unless a derived class turns this off.
            Visible = true;
        }

        /// <summary>
        /// Gets or sets a value indicating the custom description code
        /// </summary>
        public int CustomDescriptionCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating custom description
        /// </summary>
        public string CustomDescription { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the required field
        /// </summary>
        public bool? RequiredField { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the readonly value
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the visibilty of the field
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the field type
        /// </summary>
        public FieldType Type { get; set; }

        /// <summary>
        /// Field type enumeration
        /// </summary>
        public enum FieldType
        {
            /// <summary>
            /// General field type
            /// </summary>
            None,

            /// <summary>
            /// Combo box field type
            /// </summary>
            Combo,

            /// <summary>
            /// Number field type
            /// </summary>
            Number,

            /// <summary>
            /// Currency field type
            /// </summary>
            Currency
        }
    }
}
