namespace Sage.Data.MetaData
{
    /// <summary>
    /// The definition of one field of a data table, as the custom field metadata gives it.
    /// </summary>
    public interface IDataField
    {
        /// <summary>Name of the field.</summary>
        string FieldName { get; }
    }
}
