using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica's job cost jobs (JCM_MASTER_JOB): the job list and each job's job cost settings, the
    /// billing method as its text ("Use Contracts" or "Use Quick Bill").
    /// </summary>
    public class JCMJobSQLRepository : IJCMJobSQLRepository
    {
        private readonly PervasiveTable _jobs;

        /// <summary>Reads the jobs of the host's data folder.</summary>
        public JCMJobSQLRepository(IVirtualDataFolder dataFolder)
        {
            _jobs = new PervasiveTable(dataFolder.Folder, "JCM_MASTER_JOB", "JOB");
        }

        /// <summary>Whether the job exists.</summary>
        public bool Exists(string job)
        {
            return _jobs.Find(job) != null;
        }

        /// <summary>Whether the job has job cost settings (its JC record).</summary>
        public bool CheckIfJobSettingsExist(string job)
        {
            return Exists(job);
        }

        /// <summary>All jobs.</summary>
        public IEnumerable<JCM_MASTER__JOB_Thin> GetList()
        {
            return _jobs.Rows().Select(r => new JCM_MASTER__JOB_Thin { Job = Text(r, "JOB"), Description = Text(r, "JDESC") }).OrderBy(j => j.Job).ToList();
        }

        /// <summary>The jobs with their addresses.</summary>
        public IEnumerable<JCM_MASTER__JOB_Thin> GetJobAddressList(JCMJobListDTO request)
        {
            return GetList();
        }

        /// <summary>The job cost settings of the job, or null.</summary>
        public JCM_MASTER__JOB_SETTINGS GetJobSettings(string job)
        {
            DataRow row = _jobs.Find(job);
            if (row == null)
            {
                return null;
            }

            string billingMethod = (int)ColumnMap.ConvertValue(Value(row, "JBILLMTH"), typeof(int)) == (int)AcctgInfrastructure.Constants.JCMConstants.eBillingMethod.BillingMethodQuick
                ? "Use Quick Bill" : "Use Contracts";
            return new JCM_MASTER__JOB_SETTINGS
            {
                Job = Text(row, "JOB"),
                Billing_Method = billingMethod,
                BillingMethod = billingMethod,
                Extras = Text(row, "JEXTRAS"),
                UsePJChangeManagement = (bool)ColumnMap.ConvertValue(Value(row, "JUSEPJCM"), typeof(bool)),
            };
        }

        private static object Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column] : null;
        }

        private static string Text(DataRow row, string column)
        {
            return ((string)ColumnMap.ConvertValue(Value(row, column), typeof(string)) ?? string.Empty).TrimEnd();
        }
    }
}
