using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Sage.Data.ELNETIA;

namespace Sage.Business.AOF
{
    /// <summary>
    /// The Job Cost stored procedures the entity definitions name (the ones no data part holds).
    /// </summary>
    public static class JobCostStoredProcedures
    {
        /// <summary>
        /// The JC settings of the company (JCM_MASTER_SETTINGS in master.jcm): PTRACKX how extras are tracked,
        /// CCATUSG how categories are used.
        /// </summary>
        [StoredProcedureOriginalQuery("CREATE PROCEDURE GetJcSettings () AS SELECT PTRACKX,CCATUSG FROM JCM_MASTER_SETTINGS")]
        public static DataSet GetJcSettings(IDataBridge dbconnection, out int recordsaffected)
        {
            if (dbconnection == null)
            {
                throw new StoredProcedureException("Bad Connection");
            }

            StringCollection columns = new StringCollection();
            columns.Add("PTRACKX");
            columns.Add("CCATUSG");
            DataTable table = dbconnection.ExecuteScan("JCM_MASTER_SETTINGS", "", new Hashtable(), new Hashtable(), columns, new Hashtable(), LockAction.None, "");
            DataSet result = new DataSet();
            result.Tables.Add(table);
            recordsaffected = table.Rows.Count;
            return result;
        }
    }
}
