using Sage.Data.MetaData;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The definition of one custom field: a column of a custom field table beside the record's key.
    /// </summary>
    public class CustomFieldDefinition : IDataField
    {
        /// <summary>Defines the field of a column.</summary>
        public CustomFieldDefinition(string fieldName)
        {
            FieldName = fieldName;
        }

        /// <inheritdoc/>
        public string FieldName { get; }

        /// <inheritdoc/>
        public int CorrespondenceCode => 0;
    }
}
