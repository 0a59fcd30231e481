using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Sage.Data.ELNETIA;

namespace Sage.Business.ELNETIA
{
    /// <summary>
    /// The procedures of the core's JobInfo entity (EntityDefinitions.caf): a Job Cost job's description and
    /// cost account group (1, 2 or 3 for the A, B or C accounts) from JCM_MASTER_JOB.
    /// </summary>
    public static class JobInfoProcedures
    {
        /// <summary>
        /// The job's row: columns "Description" (JDESC) and "Cost Account Group" (JCAGRP).
        /// </summary>
        [StoredProcedureCall("call tspath://shared/Sage.AOF.dll;Sage.Business.ELNETIA.JobInfoProcedures;GetJobInfo [!String:JOB:Default:@JOB]")]
        public static DataSet GetJobInfo(string __paramJOB, IDataBridge dbconnection, out int recordsaffected)
        {
            StringCollection columns = new StringCollection { "JOB", "JDESC", "JCAGRP" };
            Hashtable aliases = new Hashtable { { "JDESC", "Description" }, { "JCAGRP", "Cost Account Group" } };
            Hashtable parameters = new Hashtable { { "__paramJOB", __paramJOB } };
            DataTable table = dbconnection.ExecuteScan("JCM_MASTER_JOB", " JOB = __paramJOB ", parameters, new Hashtable(), columns, aliases, LockAction.NONE, string.Empty);
            recordsaffected = table.Rows.Count;
            DataSet result = new DataSet();
            result.Tables.Add(table);
            return result;
        }
    }
}
