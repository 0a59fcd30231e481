using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.Accounting
{
    /// <summary>
    /// The JC master file as the accounting services read it: the company's cost controls and batch counter
    /// (JCM_MASTER_SETTINGS), the jobs' settings, the commitments' jobs and vendors, and the compliance records
    /// (lien waivers, certified reports, miscellaneous job items, secondary vendors) of the JCM_MASTER_* tables.
    /// </summary>
    public partial class JCMasterRepository : IJCMasterRepository
    {
        private static readonly ColumnMap _jobMap = new ColumnMap(typeof(JobDetail), "JCM_MASTER_JOB")
            .Key("JOB", "Job").Column("JSTATUS", "Status").Column("JBILLLVL", "BillingLevel").Column("JBILLMTH", "BillingMethod").Column("JCAGRP", "CostAccountGroup");

        private readonly string _folder;

        /// <summary>Creates the repository; <see cref="OpenSession"/> opens a master file.</summary>
        public JCMasterRepository()
        {
        }

        /// <summary>Opens the JC master file of the host's data folder.</summary>
        public JCMasterRepository(IVirtualDataFolder dataFolder)
        {
            _folder = dataFolder.Folder;
        }

        private JCSettingsRow Settings => new JCSettingsRow(_folder, "JCM_MASTER_SETTINGS");

        /// <summary>Row-level security on jobs is not in force in this store.</summary>
        public void EnableRLS(ArrayList access)
        {
        }

        /// <inheritdoc/>
        public IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJob(string job) => Records("JCM_MASTER_CERTIFIED_REPORT", "CR", "JOB", job);

        /// <inheritdoc/>
        public IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJobVendor(string job, string vendor) => Records("JCM_MASTER_CERTIFIED_REPORT", "CR", "JOB", job, "VENDOR", vendor);

        /// <inheritdoc/>
        public IEnumerable<ICertifiedReport> GetAllCertifiedReportsByPrimaryVendor(string vendor) => Records("JCM_MASTER_CERTIFIED_REPORT", "CR", "VENDOR", vendor);

        /// <inheritdoc/>
        public IEnumerable<ICertifiedReport> GetAllJobMiscByJob(string job) => Records("JCM_MASTER_JOB_MISC", "JM", "JOB", job);

        /// <inheritdoc/>
        public IEnumerable<ICertifiedReport> GetAllJobMiscByPrimaryVendor(string vendor) => Records("JCM_MASTER_JOB_MISC", "JM", "VENDOR", vendor);

        /// <inheritdoc/>
        public IEnumerable<ILienWaiverCompliance> GetAllLienWaiversByJobVendor(string job, string vendor, bool forceRefresh) => Records("JCM_MASTER_LIEN_WAIVER", "LW", "JOB", job, "VENDOR", vendor);

        /// <inheritdoc/>
        public IEnumerable<ILienWaiverCompliance> GetLienWaiversByJob(string job, bool forceRefresh) => Records("JCM_MASTER_LIEN_WAIVER", "LW", "JOB", job);

        /// <inheritdoc/>
        public IEnumerable<ILienWaiverCompliance> GetLienWaiversByVendor(string vendor) => Records("JCM_MASTER_LIEN_WAIVER", "LW", "VENDOR", vendor);

        /// <inheritdoc/>
        public IEnumerable<JCSecondaryVendor> GetSecondaryVendors(string commitment)
        {
            return new PervasiveTable(_folder, "JCM_MASTER_SECONDARY_VENDOR").Rows().Where(r => PervasiveTable.SameValue(r["SVCOMMIT"], commitment))
                .Select(r => new JCSecondaryVendor { Commitment = Convert.ToString(r["SVCOMMIT"]).TrimEnd(), Vendor = Convert.ToString(r["SVVENDOR"]).TrimEnd() }).ToList();
        }

        /// <inheritdoc/>
        public void Remove(JCSecondaryVendor vendor)
        {
            new PervasiveTable(_folder, "JCM_MASTER_SECONDARY_VENDOR", "SVCOMMIT", "SVVENDOR").Delete(vendor.Commitment, vendor.Vendor);
        }

        /// <inheritdoc/>
        public IJCCostControls GetJobCostControls()
        {
            return new JCCostControls(Settings);
        }

        /// <summary>The job's JC settings, or null when the job is not in JC.</summary>
        public IJobDetail GetJobDetail(string job)
        {
            var row = new PervasiveTable(_folder, "JCM_MASTER_JOB", "JOB").Find(job);
            return row == null ? null : (IJobDetail)_jobMap.FromRow(row);
        }

        /// <summary>The jobs of a commitment and its items.</summary>
        public IEnumerable<string> GetJobsOnCommitment(string commitment)
        {
            var header = new PervasiveTable(_folder, "JCM_MASTER_COMMITMENT", "UCOMMIT").Rows().Where(r => PervasiveTable.SameValue(r["UCOMMIT"], commitment)).Select(r => Convert.ToString(r["UJOB"]));
            var items = new PervasiveTable(_folder, "JCM_MASTER_COMMITMENT_ITEM", "CICOMMITMENT", "CIITEMNUMBER").Rows().Where(r => PervasiveTable.SameValue(r["CICOMMITMENT"], commitment)).Select(r => Convert.ToString(r["CIJOB"]));
            return header.Concat(items).Select(j => j.TrimEnd()).Where(j => j.Length > 0).Distinct().ToList();
        }

        /// <summary>The vendor of a commitment (null when there is no such commitment).</summary>
        public string GetVendorOnCommitment(string commitment)
        {
            var row = new PervasiveTable(_folder, "JCM_MASTER_COMMITMENT", "UCOMMIT").Find(commitment);
            return row == null ? null : Convert.ToString(row["UVENDOR"]).TrimEnd();
        }

        /// <summary>Adds one to the company's last JC batch number and gives it.</summary>
        public string IncrementAndReturnLastBatch()
        {
            return Settings.Increment("SLASTBAT").ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The compliance records of a table (columns: prefix + JOB, VENDOR, COMMIT) whose columns hold the values (column, value, ...).</summary>
        private List<JCComplianceRecord> Records(string table, string prefix, params string[] match)
        {
            return new PervasiveTable(_folder, table).Rows()
                .Where(r => Enumerable.Range(0, match.Length / 2).All(i => PervasiveTable.SameValue(r[prefix + match[2 * i]], match[2 * i + 1])))
                .Select(r => new JCComplianceRecord { Job = Convert.ToString(r[prefix + "JOB"]).TrimEnd(), Vendor = Convert.ToString(r[prefix + "VENDOR"]).TrimEnd(), Commitment = Convert.ToString(r[prefix + "COMMIT"]).TrimEnd() })
                .ToList();
        }
    }
}
