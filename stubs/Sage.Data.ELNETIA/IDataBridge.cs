// Stand-in for the Pervasive "Accounting Data" engine's client surface that the stored procedures of
// parts 009 and 013 are written against (IDataBridge, LockAction, QueryType).
using System.Collections;
using System.Collections.Specialized;
using System.Data;

namespace Sage.Data.ELNETIA
{
    /// <summary>
    /// The connection a stored procedure runs its scans and writes through.
    /// </summary>
    public interface IDataBridge
    {
        /// <summary>Reads the rows of one table (or a comma list joined by the filter) that match the filter.</summary>
        DataTable ExecuteScan(string tables, string filter, Hashtable parameters, Hashtable unused,
            StringCollection columns, Hashtable columnAliases, LockAction lockAction, string orderBy);

        /// <summary>Deletes the rows that match the filter.</summary>
        void ExecuteNonQuery(string table, string filter, Hashtable parameters, Hashtable columnValues,
            QueryType queryType, out int recordsAffected);

        /// <summary>Inserts a row (empty filter) or updates the matching rows, and fills the select-back row.</summary>
        void ExecuteNonQuery(string table, string filter, Hashtable parameters, Hashtable columnValues,
            QueryType queryType, DataTable selectBack, out int recordsAffected);

        /// <summary>Gives the table name of a record kind in a data file, e.g. ("master.prm", "EMPLOYEE") gives PRM_MASTER_EMPLOYEE.</summary>
        string GetTableName(string fileName, string recordKey);

        /// <summary>Creates a data file with its empty tables.</summary>
        void CreateFile(string fileName, string fileType, int option);
    }

    /// <summary>
    /// The lock a scan takes. Every name but LOCK and UNLOCK is a plain read.
    /// </summary>
    public enum LockAction
    {
        /// <summary>Plain read.</summary>
        None = 0,
        /// <summary>Plain read.</summary>
        NONE = 0,
        /// <summary>Plain read.</summary>
        none = 0,
        /// <summary>Plain read.</summary>
        NoLock = 0,
        /// <summary>Plain read.</summary>
        NOLOCK = 0,
        /// <summary>Plain read.</summary>
        NO_LOCK = 0,
        /// <summary>Plain read.</summary>
        LockNone = 0,
        /// <summary>Plain read.</summary>
        LOCK_NONE = 0,
        /// <summary>Plain read.</summary>
        NoLockInfo = 0,
        /// <summary>Plain read.</summary>
        Default = 0,
        /// <summary>Plain read.</summary>
        DefaultAction = 0,
        /// <summary>Plain read.</summary>
        LOCK_DEFAULT = 0,
        /// <summary>Plain read.</summary>
        AUTO_LOCK = 0,
        /// <summary>Plain read.</summary>
        ForRead = 0,
        /// <summary>Plain read.</summary>
        Read = 0,
        /// <summary>Plain read.</summary>
        READ_COMMITTED = 0,
        /// <summary>Plain read.</summary>
        ReadWrite = 0,
        /// <summary>Plain read.</summary>
        PLAIN = 0,
        /// <summary>Plain read.</summary>
        rowlock = 0,
        /// <summary>Plain read.</summary>
        ePerDatabase = 0,
        /// <summary>Reads the rows and locks the table for this session.</summary>
        LOCK = 1,
        /// <summary>Releases this session's lock on the table.</summary>
        UNLOCK = 2,
    }

    /// <summary>
    /// The kind of a non-query as the procedures name it; the engine goes by the call's shape.
    /// </summary>
    public enum QueryType
    {
        /// <summary>Delete.</summary>
        Delete, DELETE, delete, DELETEALL, DELETEROW, SqlDelete, TableDelete,
        /// <summary>Insert.</summary>
        Insert, INSERT, insert, INSERTROW, SqlInsert, TableInsert, CREATE, Scalar, CallStoredProcedure,
        /// <summary>Update.</summary>
        Update, UPDATE, update,
        /// <summary>Either.</summary>
        NonQuery, STORED_PROCEDURE,
    }
}
