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
    /// (JCM_MASTER_SETTINGS), the jobs' settings, and the commitments' jobs and vendors. The company store keeps
    /// no AP compliance files (certified reports, lien waivers, secondary vendors), so those lists are empty.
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
        public IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJob(string job) => new ICertifiedReport[0];

        /// <inheritdoc/>
        public IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJobVendor(string job, string vendor) => new ICertifiedReport[0];

        /// <inheritdoc/>
        public IEnumerable<ICertifiedReport> GetAllCertifiedReportsByPrimaryVendor(string vendor) => new ICertifiedReport[0];

        /// <inheritdoc/>
        public IEnumerable<ICertifiedReport> GetAllJobMiscByJob(string job) => new ICertifiedReport[0];

        /// <inheritdoc/>
        public IEnumerable<ICertifiedReport> GetAllJobMiscByPrimaryVendor(string vendor) => new ICertifiedReport[0];

        /// <inheritdoc/>
        public IEnumerable<ILienWaiverCompliance> GetAllLienWaiversByJobVendor(string job, string vendor, bool forceRefresh) => new ILienWaiverCompliance[0];

        /// <inheritdoc/>
        public IEnumerable<ILienWaiverCompliance> GetLienWaiversByJob(string job, bool forceRefresh) => new ILienWaiverCompliance[0];

        /// <inheritdoc/>
        public IEnumerable<ILienWaiverCompliance> GetLienWaiversByVendor(string vendor) => new ILienWaiverCompliance[0];

        /// <inheritdoc/>
        public IEnumerable<JCSecondaryVendor> GetSecondaryVendors(string commitment) => new JCSecondaryVendor[0];

        /// <inheritdoc/>
        public void Remove(JCSecondaryVendor vendor)
        {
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
    }
}
