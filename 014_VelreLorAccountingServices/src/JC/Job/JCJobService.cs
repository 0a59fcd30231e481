/*
 * Serves the job list and job setup screens by wrapping job list, job detail, custom field,
 * initial index and delete-compliance repositories, plus audit and formatting services. Most
 * methods push a synchronous repository call onto a background task with Task.Run, while add and
 * remove go through STATaskFactory.StartNewAsync. When row-level security is requested at
 * construction, the three job repositories are switched into that mode before any query runs.
 * Job-number formatting lookups share one lock and turn any exception into an empty string or
 * zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using VelreLor.Accounting;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using Sage.Data.MetaData;
using Sage.Formatting;
using VelreLor.MvvmInfrastructure;
using VelreLor.AccountingServices.JC.Common;

namespace VelreLor.AccountingServices.JC.Job
{
    /// <summary>
    /// This service is use for Job list screen, this will securely return the subset of job number and description.
    /// </summary>
    public class JCJobService : IJCJobService
    {
        private readonly IJobListFieldsRepository _jobListFieldsRepository;

        private readonly IJCMasterRepository _jcMasterRepository;

        private readonly IJobAllFieldsRepository _jobAllFieldsRepository;

        private readonly IFormattingService _formattingService;
        private readonly ICustomFieldsRepository _customFieldsRepository;

        private readonly IAuditSetupService _auditSetupService;

        private readonly IJCJobSetupInitialListIndexRepository _jcJobSetupInitialListIndexRepository;

        private readonly IJCCanDeleteCompliance _canDeleteCompliance;

        /// <summary>
        /// This is used to make sure we are only getting
        /// the formatting once.
        /// </summary>
        private readonly object formattingServiceLockObject = new object();

        /// <summary>
        /// Every dependency is required and null-checked. usingJobRLS only changes repository state
        /// during construction and is not kept.
        /// </summary>
        public JCJobService(IJobListFieldsRepository jobListFieldsRepository, IJCMasterRepository jcMasterRepository, IJobAllFieldsRepository jobAllFieldsRepository, 
            ICustomFieldsRepository customFieldsRepository,
        IJCJobSetupInitialListIndexRepository jcJobSetupInitialListIndexRepository, IFormattingService formattingService, IAuditSetupService auditSetupService, IJCCanDeleteCompliance canDeleteCompliance, bool usingJobRLS)
        {
            _jobListFieldsRepository = jobListFieldsRepository ?? throw new ArgumentNullException("jobListFieldsRepository");
            _jcMasterRepository = jcMasterRepository ?? throw new ArgumentNullException("jcMasterRepository");
            _jobAllFieldsRepository = jobAllFieldsRepository ?? throw new ArgumentNullException("jobAllFieldsRepository");
            _customFieldsRepository = customFieldsRepository ?? throw new ArgumentNullException("customFieldsRepository");
            _jcJobSetupInitialListIndexRepository = jcJobSetupInitialListIndexRepository ?? throw new ArgumentNullException("jcJobSetupInitialListIndexRepository");
            _formattingService = formattingService ?? throw new ArgumentNullException("formattingService");
            _auditSetupService = auditSetupService ?? throw new ArgumentNullException("auditSetupService");
            _canDeleteCompliance = canDeleteCompliance ?? throw new ArgumentNullException("canDeleteCompliance");

            if (usingJobRLS)
            {
                // The same single-element list holding 1 goes to the master, all-fields and list
                // repositories. The custom field, initial index and compliance dependencies are
                // not switched.
                var access = new ArrayList() { 1 };
                _jcMasterRepository.EnableRLS(access);
                _jobAllFieldsRepository.EnableRLS(access);
                _jobListFieldsRepository.EnableRLS(access);
            }
        }
        /// <summary>
        /// Synchronous counterpart of GetSubsetAsync; both return whatever GetAllJobs yields.
        /// </summary>
        public IEnumerable<JobListFields> GetSubset()
        {
            return _jobListFieldsRepository.GetAllJobs();
        }

        public async Task<IEnumerable<JobListFields>> GetSubsetAsync()
        {
            var results = await Task.Run(() => _jobListFieldsRepository.GetAllJobs());
            return results;
        }

        /// <summary>
        /// Item1 is the controls' ProhibitClosedJob flag and Item2 is whether the job's status
        /// equals 3. A null or empty job, or one with no detail record, gives (false, false).
        /// </summary>
        public Tuple<bool, bool> IsClosedJobEntryProhibited(string job)
        {
            //Check parameter
            if (string.IsNullOrEmpty(job))
            {
                return new Tuple<bool, bool>(false, false);
            }

            //Get job status
            IJobDetail jobDetail = _jcMasterRepository.GetJobDetail(job);
            if (jobDetail == null)
            {
                return new Tuple<bool, bool>(false, false);
            }

            // The cost controls are read again on every call rather than cached, and are used
            // without a null check.
            bool isCategoryProhibited = _jcMasterRepository.GetJobCostControls().ProhibitClosedJob;
            bool isStatusClosed = jobDetail.Status == 3;

            return new Tuple<bool, bool>(isCategoryProhibited, isStatusClosed);
        }

        public async Task<JobListFields> GetSubsetAsync(string job)
        {
            var result = await Task.Run(()=>_jobListFieldsRepository.Get(job));
            return result;
        }

        /// <summary>
        /// Add a new job record to the system
        /// </summary>
        public async Task AddAsync(JobAllFields job)
        {
            if (job == null)
            {
                throw new ArgumentNullException("job");
            }

            // The null check runs first, so no task starts for a null job; like RemoveAsync, the
            // work goes through STATaskFactory rather than Task.Run.
            await STATaskFactory.StartNewAsync(() => _jobAllFieldsRepository.AddAndIgnoreAuthFailure(job));
        }

        public async Task<bool> JobRLSAccessDeniedAsync(string job)
        {
            var result = await Task.Run(() => _jobAllFieldsRepository.JobRLSAccessDenied(job));
            return result;
        }

        /// <summary>
        /// Performs the same repository lookup as GetAsync.
        /// </summary>
        public async Task<JobAllFields> Get(string job)
        {
            return await Task.Run(() => _jobAllFieldsRepository.Get(job));
        }

        /// <summary>
        /// Updates the specified job
        /// </summary>
        public async Task UpdateAsync(JobAllFields jobAllFields)
        {
            if (jobAllFields == null)
            {
                throw new ArgumentNullException("jobAllFields");
            }

            await Task.Run(() => _jobAllFieldsRepository.Update(jobAllFields));
        }

        /// <summary>
        /// This will identify the job using the adaptive job options.  It will
        /// return empty string if adaptive job options are not being used.
        /// </summary>
        public string GetExampleFormat()
        {
            // The lock serializes use of the formatting service. GetUnformattedIDExpectedLength
            // takes the same lock inside it, which works because C# locks are reentrant on the
            // thread that holds them.
            lock (formattingServiceLockObject)
            {
                try
                {
                    // Need to count the x's to format, and use common formatting logic
                    int idLength = GetUnformattedIDExpectedLength();
                    // Builds a run of x characters as long as the summed section lengths (sections
                    // of 3 and 4 give seven x's) and lets FormatText apply the job mask to it.
                    return _formattingService.FormatText("JCM_MASTER_JOB", "JOB", new string('x', idLength));
                }
                catch (Exception)
                {
                    // Any failure, including one from the length lookup, yields an empty example
                    // instead of propagating.
                    return string.Empty;
                }
            }
        }

        public string GetExampleFormatWithSectionNames()
        {
            System.Text.StringBuilder examples = new StringBuilder();
            System.Text.StringBuilder sectionNames = new StringBuilder();

            lock (formattingServiceLockObject)
            {
                DataTable adaptiveJobOptionsTable = null;
                try
                {
                    // Queries field code 16, the same table GetUnformattedIDExpectedLength reads.
                    adaptiveJobOptionsTable = _formattingService.GetSectionsForFieldCode(16, 0);

                    // should always have adaptive job options sections. Returns empty string if none defined.
                    if (adaptiveJobOptionsTable == null || adaptiveJobOptionsTable.Rows.Count <= 1)
                    {
                        return string.Empty;
                    }

                    for (int sectionOptionRow = 1; sectionOptionRow < adaptiveJobOptionsTable.Rows.Count; sectionOptionRow++)
                    {
                        // Add a single character the length of the section to our strings...
                        examples.Append(new string(sectionOptionRow.ToString(CultureInfo.InvariantCulture)[0], Convert.ToInt32(adaptiveJobOptionsTable.Rows[sectionOptionRow][4])));
                        // Column 5 is appended after each section in both the example and the name
                        // list.
                        examples.Append(adaptiveJobOptionsTable.Rows[sectionOptionRow][5]);
                        sectionNames.Append(adaptiveJobOptionsTable.Rows[sectionOptionRow][2]);
                        sectionNames.Append(adaptiveJobOptionsTable.Rows[sectionOptionRow][5]);
                    }

                    // For sections named Job and Sub with lengths 3 and 2, where column 5 holds
                    // "-" and then nothing, this gives "111-22 (Job-Sub)".
                    return $"{examples} ({sectionNames})";
                }
                catch (Exception)
                {
                    return string.Empty;
                }
                finally
                {
                    // The table is disposed on every exit path, including the early empty-string
                    // returns.
                    if (adaptiveJobOptionsTable != null)
                    {
                        adaptiveJobOptionsTable.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing when the job is empty or the fields are null. The job is only checked; the
        /// row saved is identified by whatever key customFields already carries.
        /// </summary>
        public async Task SetCustomFieldsAsync(string job, CustomFields customFields)
        {
            if (string.IsNullOrEmpty(job) || customFields == null)
            {
                return;
            }

            await Task.Run(() => _customFieldsRepository.Set(customFields));
        }
        public async Task AuditAddedAsync(string job, IList<Tuple<string, string>> addedvalues)
        {
            // The audit entry is keyed by a single JOB entry holding the job number, and "JOB" is
            // also passed as the second argument; the changed and deleted variants follow the same
            // pattern.
            await Task.Run(() => _auditSetupService.AuditSetupAddedAsync(new Dictionary<string, string> { { "JOB", job } }, "JOB", addedvalues));
        }

        public async Task AuditChangedAsync(string job, IList<Tuple<string, string, string>> changedvalues)
        {
            await Task.Run(() => _auditSetupService.AuditSetupChangedAsync(new Dictionary<string, string> { { "JOB", job } }, "JOB", changedvalues));
        }

        public async Task<CustomFields> GetCustomFieldsAsync(string job)
        {
            return await Task.Run(() =>
            {
                // The key is the same JUJOB dictionary that RemoveCustomFieldsAsync uses.
                var customFieldKey = GenerateCustomFieldKey(job);
                CustomFields result = _customFieldsRepository.Get(customFieldKey);

                if (result == null)
                {
                    // No stored row exists, so a fresh set is built from the metadata, giving
                    // every defined field an entry.
                    result = new CustomFields();

                    var metaDatas = _customFieldsRepository.FetchCustomFieldsMetaData();
                    foreach (var metaData in metaDatas)
                    {
                        string key = metaData.FieldName;
                        // Metadata that repeats a field name is applied to the existing entry
                        // instead of being added a second time.
                        if (result.Fields.ContainsKey(key))
                        {
                            result.Fields[key].ApplyMetaData(metaData);
                        }
                        else
                        {
                            var customField = new CustomFields.CustomFieldData(result, metaData);
                            result.Fields.Add(key, customField);
                        }
                    }

                    // The new set is tied to this job and marked New so it is distinguishable from
                    // a stored row.
                    result.PrimaryKey = customFieldKey;
                    result.EditedState = EditedState.New;
                }

                return result;
            });
        }

        public async Task RemoveAsync(string key)
        {
            // An empty key also raises ArgumentNullException, unlike RemoveCustomFieldsAsync,
            // which just returns.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            await STATaskFactory.StartNewAsync(() => _jobAllFieldsRepository.Remove(key));
        }

        public async Task RemoveCustomFieldsAsync(string job)
        {
            if (string.IsNullOrEmpty(job))
            {
                return;
            }

            // Removes the row with the same JUJOB key that GetCustomFieldsAsync reads.
            await Task.Run(() => _customFieldsRepository.Remove(GenerateCustomFieldKey(job)));
        }

        public async Task AuditDeletedAsync(string job, IList<Tuple<string, string>> deletedvalues)
        {
            await Task.Run(() => _auditSetupService.AuditSetupDeletedAsync(new Dictionary<string, string> { { "JOB", job } }, "JOB", deletedvalues));
        }

        public async Task<JobAllFields> GetAsync(string key)
        {
            return await Task.Run(() => _jobAllFieldsRepository.Get(key));
        }

        /// <summary>
        /// The key is passed straight to the repository, and its integer result is returned as is.
        /// </summary>
        public async Task<int> GetInitialIndexValueAsync(string key)
        {
            return await Task.Run(() => _jcJobSetupInitialListIndexRepository.GetInitialIndexValue(key));
        }

        public async Task<IEnumerable<JobListFields>> GetGTAsync(string job, int take)
        {
            // The job and take are handed unchanged to the repository's greater-than query;
            // GetLTAsync does the same with the less-than query.
            return await Task.Run(() => _jobListFieldsRepository.GetAllJobsGTJob(job,take));
        }

        public async Task<IEnumerable<JobListFields>> GetLTAsync(string job, int take)
        {
            return await Task.Run(() => _jobListFieldsRepository.GetAllJobsLTJob(job,take));
        }


        // Marshaled Methods

        public int GetUnformattedIDExpectedLength()
        {
            // Length comes from GetSectionLength for rows 1 through Rows.Count - 1, not from
            // column 4; a three-row table sums sections 1 and 2.
            lock (formattingServiceLockObject)
            {
                DataTable adaptiveJobOptionsTable = null;
                try
                {
                    adaptiveJobOptionsTable = _formattingService.GetSectionsForFieldCode(16, 0);
                    int length = 0;

                    // should always have adaptive job options sections. Returns default length if none defined.
                    if (adaptiveJobOptionsTable == null)
                    {
                        // A missing table gives 0, the same value returned when any exception is
                        // caught below.
                        return length;
                    }

                    // The adaptive job options table returns the sections in an unformatted way, and the length 
                    // returned is determined by the size of the global segment. The auto generated ID should only
                    // provide length coresponding to the up to 40 characters in the job number, and no more
                    for (int sectionOptionRow = 1; sectionOptionRow < adaptiveJobOptionsTable.Rows.Count; sectionOptionRow++)
                    {
                        length += _formattingService.GetSectionLength(16, sectionOptionRow);
                    }

                    return length;
                }
                catch
                {
                    return 0;
                }
                finally
                {
                    // Disposed on every path, including the null-table and exception returns.
                    if (adaptiveJobOptionsTable != null)
                    {
                        adaptiveJobOptionsTable.Dispose();
                    }
                }
            }
        }

        public async Task<bool> CanDeleteJobAsync(string job)
        {
            // Runs the compliance check for this job on a background task; CanDeleteMessageAsync
            // fetches a message that takes no job.
            return await Task.Run(()=> _canDeleteCompliance.CanDeleteJob(job));
        }

        public async Task<string> CanDeleteMessageAsync()
        {
            return await Task.Run(() => _canDeleteCompliance.GetCanDeleteMessage());
        }

        /// <summary>
        /// Custom field rows are keyed by JUJOB alone; both reading and removal build their key
        /// here.
        /// </summary>
        private IDictionary<string, object> GenerateCustomFieldKey(string job)
        {
            var customFieldKey = new Dictionary<string, object>();
            customFieldKey.Add("JUJOB", job);

            return customFieldKey;
        }
    }
}
