namespace Sage.Data.MetaData
{
    /// <summary>
    /// The data dictionary's description of a table.
    /// </summary>
    public interface IMetaDataTable
    {
        /// <summary>The field of a column; null when the table has no such field.</summary>
        IDataField this[string columnName] { get; }
    }
}
