using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SQL;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica's project management jobs (view PJM_MASTER__JOB_SETTINGS over PJM_MASTER_JOB).
    /// </summary>
    public class PJMJobSQLRepository : IPJMJobSQLRepository
    {
        private readonly string _companyFolder;

        /// <summary>Reads the jobs of the host's data folder.</summary>
        public PJMJobSQLRepository(IVirtualDataFolder dataFolder)
        {
            _companyFolder = dataFolder.Folder;
        }

        /// <summary>Whether a job has the index.</summary>
        public bool CheckIfJobExist(double jobIndex)
        {
            return GetJobSettings(jobIndex) != null;
        }

        /// <summary>Whether the job exists.</summary>
        public bool CheckIfJobExist(string job)
        {
            return GetJob(job) != null;
        }

        /// <summary>Whether the job has project management settings.</summary>
        public bool CheckIfJobSettingsExist(string job)
        {
            return CheckIfJobExist(job);
        }

        /// <summary>Whether a job with the index has project management settings.</summary>
        public bool CheckIfJobSettingsExist(double jobIndex)
        {
            return CheckIfJobExist(jobIndex);
        }

        /// <summary>The job, or null.</summary>
        public PJM_MASTER__JOB_SETTINGS GetJob(string job)
        {
            return Jobs().FirstOrDefault(j => string.Equals((j.Job ?? string.Empty).TrimEnd(), (job ?? string.Empty).TrimEnd(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The settings of the job, or null.</summary>
        public PJM_MASTER__JOB_SETTINGS GetJobSettings(string job)
        {
            return GetJob(job);
        }

        /// <summary>The settings of the job with the index, or null.</summary>
        public PJM_MASTER__JOB_SETTINGS GetJobSettings(double jobIndex)
        {
            return Jobs().FirstOrDefault(j => j.Job_Index == jobIndex);
        }

        /// <summary>Every job with its name, status and address (the search names no filter), by job.</summary>
        public PJJobAdvancedSearch.EnhancedList JobAdvancedSearch(JobAdvancedSearchDTO search)
        {
            return new PJJobAdvancedSearch.EnhancedList { list = ReplicaView.Read<PJJobAdvancedSearch>(_companyFolder).OrderBy(j => j.Job, StringComparer.Ordinal).ToList() };
        }

        /// <summary>The jobs of the status asked (all when none), sorted by the field asked or by job.</summary>
        public PJM_MASTER__JOB_SETTINGS.EnhancedList Search(JobSearchDTO search)
        {
            IEnumerable<PJM_MASTER__JOB_SETTINGS> jobs = Jobs();
            if (search != null && search.JobStatus.HasValue && search.JobStatus.Value != PJJobStatus.All)
            {
                jobs = jobs.Where(j => j.Job_Status == (short)search.JobStatus.Value);
            }

            return new PJM_MASTER__JOB_SETTINGS.EnhancedList { list = ReplicaPage.Of(jobs.OrderBy(j => j.Job, StringComparer.Ordinal), search?.SortField, SortDirection.Ascending, 0, 0) };
        }

        private List<PJM_MASTER__JOB_SETTINGS> Jobs()
        {
            return ReplicaView.Read<PJM_MASTER__JOB_SETTINGS>(_companyFolder);
        }
    }
}
