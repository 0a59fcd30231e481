// Stand-in for SQL Server's generated-record interface (Sage.PersistentStorage.Interfaces.IPOCOCommon):
// what every generated row class tells about its columns.
using System.Collections.Generic;

namespace Sage.PersistentStorage.Interfaces
{
    /// <summary>
    /// A generated row class of a replica table or view.
    /// </summary>
    public interface IPOCOCommon
    {
        /// <summary>
        /// The SQL column names of the row's table or view.
        /// </summary>
        IList<string> SQLColumnNamesList { get; }
    }
}
