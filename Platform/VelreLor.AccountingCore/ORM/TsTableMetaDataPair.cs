// The generated SQL layer's stored-procedure results (Sage.BISQL.StoredProcedureDTOs): the field
// dictionary of one table.
using System.Collections.Generic;
using Sage.BISQL.Entities;

namespace Sage.BISQL.StoredProcedureDTOs
{
    /// <summary>
    /// A table with the definitions of its columns.
    /// </summary>
    public class TsTableMetaDataPair
    {
        /// <summary>
        /// The table name.
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// The definitions of the table's columns.
        /// </summary>
        public IEnumerable<TsFieldMetaData> TableMetaData { get; set; }
    }
}
