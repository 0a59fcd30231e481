using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.Business.Security;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The PJ jobs of table PJM_MASTER_JOB. Job row level security is not in force for the host's
    /// company, so no job is denied.
    /// </summary>
    public class PJJobRepository : PervasiveRepository<PJJob, PJJobKey>, IPJJobRepository
    {
        /// <summary>Opens the table in the host's data folder.</summary>
        public PJJobRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, PJFRHeaderJobRepository.ColumnMap)
        {
        }

        /// <inheritdoc/>
        public override PJJob Get(PJJobKey key)
        {
            return WithKey(base.Get(key));
        }

        /// <summary>
        /// Adds the job with its master job contact list (JCNTLST): a new Address Book group (contact type 3) that the job's
        /// contacts join.
        /// </summary>
        public override void Add(PJJob job)
        {
            Dictionary<string, object> values = Map.ToValues(job);
            values["JCNTLST"] = Guid.NewGuid().ToString().ToUpperInvariant();
            Table.Insert(values);
            new PervasiveTable(DataFolder, "ABM_MASTER_CONTACT", "CTID").Insert(new Dictionary<string, object>
            {
                { "CTID", values["JCNTLST"] }, { "CTNAME", "Job " + job.Job + " contacts" }, { "CTTYPE", (short)3 },
            });
        }

        /// <summary>Adds the job.</summary>
        public void AddAndIgnoreAuthFailure(PJJob job)
        {
            Add(job);
        }

        /// <summary>The job with the index, or null.</summary>
        public PJJob Get(double jobIndex)
        {
            return Get(new PJJobKey { JobIndex = jobIndex });
        }

        /// <summary>Every PJ job.</summary>
        public IEnumerable<PJJob> GetAllPJJobs()
        {
            return Where(j => true).Select(WithKey).ToList();
        }

        /// <summary>The PJ job of a JC job number, or null.</summary>
        public PJJob GetByJcJob(string jcJob)
        {
            return WithKey(Where(j => PervasiveTable.SameValue(j.Job, jcJob)).FirstOrDefault());
        }

        /// <summary>The PJ job of a job number, or null.</summary>
        public PJJob GetPJJob(string job)
        {
            return GetByJcJob(job);
        }

        /// <summary>
        /// True when security is in force and the job carries a security ID (JSECID, a role) that the logged-on
        /// user does not hold.
        /// </summary>
        public bool JobRLSAccessDenied(string job)
        {
            DataRow row = Table.Rows().FirstOrDefault(r => PervasiveTable.SameValue(r["JNUM"], job));
            string securityId = row != null && row.Table.Columns.Contains("JSECID") ? Convert.ToString(row["JSECID"]).Trim() : string.Empty;
            return securityId.Length > 0 && SecurityServices.EnforceSecurityRestrictions() && !SecurityServices.CurrentUserIsRoleMember(securityId);
        }

        private static PJJob WithKey(PJJob job)
        {
            if (job != null)
            {
                job.PrimaryKey = new PJJobKey { JobIndex = job.JobIndex };
            }

            return job;
        }
    }
}
