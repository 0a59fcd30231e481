namespace Sage.Data.MetaData
{
    /// <summary>
    /// The data dictionary's description of one field of a table (also what the custom field metadata gives).
    /// </summary>
    public interface IDataField
    {
        /// <summary>Name of the field.</summary>
        string FieldName { get; }

        /// <summary>The field code of the value the field holds (16 a job, 15 an extra, 18 a cost code, 12 a category); 0 for none.</summary>
        int CorrespondenceCode { get; }
    }
}
