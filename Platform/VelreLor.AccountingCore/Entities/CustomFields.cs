using System.Collections.Generic;
using Sage.Data.MetaData;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The custom field values of one record: the record's key and one entry per custom field.
    /// </summary>
    public class CustomFields
    {
        /// <summary>Gets or sets the key of the record the fields belong to, column name to value.</summary>
        public IDictionary<string, object> PrimaryKey { get; set; }

        /// <summary>Gets the fields, by column name.</summary>
        public Dictionary<string, CustomFieldData> Fields { get; } = new Dictionary<string, CustomFieldData>();

        /// <summary>Gets or sets whether the fields are new, changed or unchanged.</summary>
        public EditedState EditedState { get; set; }

        /// <summary>
        /// Raised when a field's value has changed (a setup page passes on its field's change).
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> for the named field.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// One custom field: its definition and its current value.
        /// </summary>
        public class CustomFieldData
        {
            /// <summary>Creates an empty field of <paramref name="owner"/>.</summary>
            public CustomFieldData(CustomFields owner)
            {
                Owner = owner;
            }

            /// <summary>Creates a field of <paramref name="owner"/> from its definition.</summary>
            public CustomFieldData(CustomFields owner, IDataField dataField)
                : this(owner)
            {
                ApplyMetaData(dataField);
            }

            /// <summary>Gets the set of fields this field belongs to.</summary>
            public CustomFields Owner { get; }

            /// <summary>Gets or sets the column name.</summary>
            public string FieldName { get; set; }

            /// <summary>Gets or sets the description (label).</summary>
            public string FieldDescription { get; set; }

            /// <summary>Gets or sets the field type name (X_TEXT, X_NUMERIC, X_DATE, X_TIME, X_COMBO ...).</summary>
            public string FieldType { get; set; }

            /// <summary>Gets or sets the default display width.</summary>
            public int DefaultWidth { get; set; }

            /// <summary>Gets or sets whether the field is part of the key.</summary>
            public bool IsKey { get; set; }

            /// <summary>Gets or sets whether the text is kept in capitals.</summary>
            public bool AllCaps { get; set; }

            /// <summary>Gets or sets whether the value is an elapsed time.</summary>
            public bool ElapsedTime { get; set; }

            /// <summary>Gets or sets whether a value is required.</summary>
            public bool Required { get; set; }

            /// <summary>Gets or sets whether the value is right justified.</summary>
            public bool RightJustify { get; set; }

            /// <summary>Gets or sets the number of digits (field length).</summary>
            public int NumberOfDigits { get; set; }

            /// <summary>Gets or sets the number of decimal places.</summary>
            public int NumericDecimalPlaces { get; set; }

            /// <summary>Gets or sets whether numbers show thousands separators.</summary>
            public bool NumericCommas { get; set; }

            /// <summary>Gets or sets whether only non-zero numbers are allowed.</summary>
            public bool NumericNonZero { get; set; }

            /// <summary>Gets or sets whether a zero is printed.</summary>
            public bool NumericPrintZero { get; set; }

            /// <summary>Gets or sets whether the number may be negative.</summary>
            public bool NumericSigned { get; set; }

            /// <summary>Gets or sets whether the number is totalled.</summary>
            public bool NumericTotal { get; set; }

            /// <summary>Gets or sets whether the number is a percentage.</summary>
            public bool NumericPercent { get; set; }

            /// <summary>Gets the choices of a combo field.</summary>
            public List<string> FieldListValues { get; } = new List<string>();

            /// <summary>Gets or sets the current value.</summary>
            public object CurrentValue { get; set; }

            /// <summary>Takes the column name from the field's definition.</summary>
            public void ApplyMetaData(IDataField dataField)
            {
                if (dataField != null)
                {
                    FieldName = dataField.FieldName;
                }
            }
        }
    }
}
