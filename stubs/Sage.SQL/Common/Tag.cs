// Stand-in for SQL Server's generated tag table class (Sage.SQL.Common.Tag) of the GLOBAL database.
namespace Sage.SQL.Common
{
    /// <summary>
    /// A tag row.
    /// </summary>
    public class Tag : GuidRecord<Tag, Tag.IndexedSQLColumns>
    {
        /// <summary>
        /// The tag's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The indexed columns of the tag table.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }
}
