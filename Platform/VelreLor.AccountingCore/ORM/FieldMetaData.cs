// The generated SQL layer's field dictionary rows (Sage.BISQL.Entities): how a column of a
// company table is defined, typed and shown.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.BISQL.Entities
{
    /// <summary>
    /// The definition of a column in the field dictionary.
    /// </summary>
    public class FieldDefinition
    {
        /// <summary>
        /// The field code of the key field the column holds; 0 when none.
        /// </summary>
        public int FieldCode { get; set; }

        /// <summary>
        /// The column name in the dictionary (custom-fields tables).
        /// </summary>
        public string DictionaryColumnName { get; set; }

        /// <summary>
        /// The standard column name.
        /// </summary>
        public string DefaultStandardColumnName { get; set; }

        /// <summary>
        /// The description (label) of the column.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The data type name of the column.
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// The custom field type, a <see cref="PervasiveCustomFieldTypes.Type"/> value.
        /// </summary>
        public int FieldType { get; set; }

        /// <summary>
        /// The formatted length; -1 when the column has none.
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// The unformatted length; 0 when the default width applies.
        /// </summary>
        public int FieldLength { get; set; }

        /// <summary>
        /// The default display width.
        /// </summary>
        public int DefaultWidth { get; set; }

        /// <summary>
        /// The default value.
        /// </summary>
        public int DefaultValue { get; set; }

        /// <summary>
        /// The number of bytes of a numeric value.
        /// </summary>
        public int NumberDataBytes { get; set; }

        /// <summary>
        /// The number of decimal digits of a numeric value.
        /// </summary>
        public int NumberDecimalDigits { get; set; }

        /// <summary>
        /// Whether the column is part of the primary key.
        /// </summary>
        public bool IsPrimaryKeyColumn { get; set; }

        /// <summary>
        /// Whether text is kept in capitals.
        /// </summary>
        public bool Capitalize { get; set; }

        /// <summary>
        /// Whether the value is an elapsed time.
        /// </summary>
        public bool IsElapsedTimeValue { get; set; }

        /// <summary>
        /// Whether the value is a percentage.
        /// </summary>
        public bool IsPercentValue { get; set; }

        /// <summary>
        /// Whether the value may be negative.
        /// </summary>
        public bool IsSignedValue { get; set; }

        /// <summary>
        /// Whether the column is totalled.
        /// </summary>
        public bool IsTotalValue { get; set; }

        /// <summary>
        /// Whether an import must give the column.
        /// </summary>
        public bool RequiredInImport { get; set; }

        /// <summary>
        /// Whether the value is shown right-justified.
        /// </summary>
        public bool RightJustify { get; set; }

        /// <summary>
        /// Whether numbers are shown with thousands separators.
        /// </summary>
        public bool DisplayWithCommas { get; set; }

        /// <summary>
        /// Whether a zero is shown (rather than a blank).
        /// </summary>
        public bool DisplayIfZero { get; set; }

        /// <summary>
        /// Whether only a non-zero value may be entered.
        /// </summary>
        public bool OnlyAllowNonzeroEntry { get; set; }
    }

    /// <summary>
    /// A column's definition with the company's settings for it.
    /// </summary>
    public class TsFieldMetaData
    {
        /// <summary>
        /// The column definition.
        /// </summary>
        public FieldDefinition FieldDefinition { get; set; }

        /// <summary>
        /// The pick list of the column; null when it has none.
        /// </summary>
        public List<string> CustomList { get; set; }

        /// <summary>
        /// The default entry of the pick list.
        /// </summary>
        public string CustomListDefault { get; set; }

        /// <summary>
        /// The section names of a sectioned key field.
        /// </summary>
        public List<string> Sections { get; set; }

        /// <summary>
        /// Whether the column is read-only.
        /// </summary>
        public bool IsReadonly { get; set; }

        /// <summary>
        /// Whether the column is required; null when not set.
        /// </summary>
        public bool? IsRequired { get; set; }

        /// <summary>
        /// Whether the column is shown; null when not set.
        /// </summary>
        public bool? IsVisible { get; set; }
    }

    /// <summary>
    /// The types of custom fields.
    /// </summary>
    public static class PervasiveCustomFieldTypes
    {
        /// <summary>
        /// A custom field type.
        /// </summary>
        public enum Type
        {
            /// <summary>Text.</summary>
            X_ALPHA,

            /// <summary>Number.</summary>
            X_NUMERIC,

            /// <summary>Date.</summary>
            X_DATE,

            /// <summary>Time.</summary>
            X_TIME,

            /// <summary>Check box.</summary>
            X_CHECKBOX,

            /// <summary>Pick list.</summary>
            X_COMBO,

            /// <summary>Phone number.</summary>
            X_PHONE,

            /// <summary>Social security number.</summary>
            X_SOCSEC
        }

        /// <summary>
        /// The name of each type.
        /// </summary>
        public static readonly IReadOnlyDictionary<Type, string> TypeToString =
            Enum.GetValues(typeof(Type)).Cast<Type>().ToDictionary(t => t, t => t.ToString());
    }

    /// <summary>
    /// Names of the replica tables of the company data.
    /// </summary>
    public static class PervasiveDataTableNames
    {
        /// <summary>
        /// The tables that hold custom fields.
        /// </summary>
        public static readonly IReadOnlyCollection<string> CustomFieldsTables = new[]
        {
            "PJD_DOCUMENT__RFI_CUSTOM_FIELDS",
            "PJD_DOCUMENT__TRANSMITTAL_CUSTOM_FIELDS",
            "PJD_DOCUMENT__SUBMITTAL_CUSTOM_FIELDS",
            "PJD_DOCUMENT__MEETING_MINUTES_CUSTOM_FIELDS",
            "PJM_MASTER__JOB_CUSTOM_FIELDS"
        };
    }
}
