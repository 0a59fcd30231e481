/*
 * Stores, reads and removes job extras through repositories, and keeps the owning job's Extras
 * value in step: saving an extra sets it to 2, and removing the last extra of a job sets it to 1.
 * Adds, updates and removes write the extra first and then adjust the job, so the job check sees
 * the result of the write. Delete checks, audit entries and custom fields are each keyed by the
 * job and extra codes, but the audit keys and the custom-field keys use different column names.
 * Most methods wrap synchronous repository calls in Task.Run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using Sage.Data.MetaData;

namespace VelreLor.AccountingServices.JC.Extra
{
    public class ExtraService : IExtraService
    {
        private readonly IAuditSetupService _auditSetupService;
        private readonly ICostCodeService _costCodeService;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly ICustomFieldsRepository _customFieldsRepository;
        private readonly IJCExtraListRepository _jcExtraListRepository;
        private readonly IJCExtraSetupInitialListIndexRepository _jcExtraSetupInitialListIndexRepository;
        private readonly IJCJobExtraRepository _jcJobExtraRepository;
        private readonly IJobAllFieldsRepository _jobAllFieldsRepository;

        public ExtraService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            _jcExtraListRepository = container.Resolve<IJCExtraListRepository>();
            _jcJobExtraRepository = container.Resolve<IJCJobExtraRepository>();
            _jcExtraSetupInitialListIndexRepository = container.Resolve<IJCExtraSetupInitialListIndexRepository>();
            // The custom fields repository is resolved as a named registration, and the name is
            // formatted with the invariant culture so it does not vary with the current culture.
            _customFieldsRepository = container.Resolve<ICustomFieldsRepository>(21.ToString(CultureInfo.InvariantCulture));
            _jobAllFieldsRepository = container.Resolve<IJobAllFieldsRepository>();
            _costCodeService = container.Resolve<ICostCodeService>();
            // The audit service is also a named registration, distinct from other audit setups
            // resolved from the same container.
            _auditSetupService = container.Resolve<IAuditSetupService>("JCM_MASTER_EXTRA");
            _customDescriptionService = container.Resolve<ICustomDescriptionService>();
        }

        /// <summary>
        /// Takes each dependency directly instead of through the container, and does no null checks
        /// on them.
        /// </summary>
        protected ExtraService(IAuditSetupService auditSetupService,
            ICostCodeService costCodeService,
            ICustomDescriptionService customDescriptionService,
            ICustomFieldsRepository customFieldsRepository,
            IJCExtraListRepository jcExtraListRepository,
            IJCExtraSetupInitialListIndexRepository jcExtraSetupInitialListIndexRepository,
            IJCJobExtraRepository jcJobExtraRepository,
            IJobAllFieldsRepository jobAllFieldsRepository)
        {
            _auditSetupService = auditSetupService;
            _costCodeService = costCodeService;
            _customDescriptionService = customDescriptionService;
            _customFieldsRepository = customFieldsRepository;
            _jcExtraListRepository = jcExtraListRepository;
            _jcExtraSetupInitialListIndexRepository = jcExtraSetupInitialListIndexRepository;
            _jcJobExtraRepository = jcJobExtraRepository;
            _jobAllFieldsRepository = jobAllFieldsRepository;
        }

        public async Task AddAsync(JCJobExtra extra)
        {
            if (extra == null)
            {
                throw new ArgumentNullException(nameof(extra));
            }

            // The extra is added before the job is updated. If the add throws, the job's Extras
            // value is left unchanged.
            await Task.Run(() => _jcJobExtraRepository.Add(extra));
            await EnforceJobTrackingExtrasSave(extra.Job);
        }

        public async Task AuditAddedAsync(JCJobExtraKey key, IList<Tuple<string, string>> addedvalues)
        {
            // key must not be null, because GetKeyFields reads key.Job and key.Extra directly.
            var keyFields = GetKeyFields(key);
            await Task.Run(() => _auditSetupService.AuditSetupAddedAsync(keyFields, "EXTRA", addedvalues));
        }

        public async Task AuditChangedAsync(JCJobExtraKey key, IList<Tuple<string, string, string>> changedvalues)
        {
            var keyFields = GetKeyFields(key);
            await Task.Run(() => _auditSetupService.AuditSetupChangedAsync(keyFields, "EXTRA", changedvalues));
        }

        public async Task AuditRemovedAsync(JCJobExtraKey key, IList<Tuple<string, string>> deletedvalues)
        {
            var keyFields = GetKeyFields(key);
            await Task.Run(() => _auditSetupService.AuditSetupDeletedAsync(keyFields, "EXTRA", deletedvalues));
        }

        /// <summary>
        /// Returns (true, empty string) when deletion is allowed; otherwise returns false with the
        /// first failing check's message. A null key is reported in the result rather than thrown.
        /// </summary>
        public async Task<Tuple<bool, String>> CanDeleteAsync(JCJobExtraKey key, bool skipZeroAmountsTest)
        {
            string errorMessage = string.Empty;

            if (key == null)
            {
                return new Tuple<bool, String>(false, "JCJobExtraKey is null");
            }

            // Passing skipZeroAmountsTest skips only the posted-amounts check; the cost code check
            // below always runs.
            if (!skipZeroAmountsTest)
            {
                if (await HasCostOrBillingsPosted(key))
                {
                    // The message text goes through the custom description service, so the
                    // bracketed tokens are passed on unchanged.
                    errorMessage =
                        await _customDescriptionService.GetCustomDescriptionAsync(
                            "This [15] cannot be deleted. Costs or Billings have been posted using this [15].");
                    return new Tuple<bool, String>(false, errorMessage);
                }
            }

            if (await CostCodeExistsForExtra(key))
            {
                errorMessage =
                    await _customDescriptionService.GetCustomDescriptionAsync(
                        "All [18] records for this [15] must be removed before the [15] can be deleted.");
                return new Tuple<bool, String>(false, errorMessage);
            }
            
            return new Tuple<bool, String>(true, errorMessage);
        }

        public async Task<bool> ExtraExistsAsync(string job)
        {
            return await Task.Run(() => _jcExtraListRepository.ExtraExistsForJob(job));
        }

        /// <summary>
        /// Parameters come in the order extra, job, while the dictionary lists the job first.
        /// Callers must not swap the arguments.
        /// </summary>
        public IDictionary<String, Object> GenerateCustomFieldKey(string extra, string job)
        {
            var key = new Dictionary<string, object>
            {
                {"XUJOB", job},
                {"XUEXTRA", extra},
            };
            return key;
        }

        public async Task<JCJobExtra> GetAsync(JCJobExtraKey key)
        {
            return await Task.Run(() => _jcJobExtraRepository.Get(key));
        }

        public async Task<CustomFields> GetCustomFieldsAsync(string extra, string job)
        {
            // Returns the stored custom fields when one exists; otherwise builds an unsaved blank
            // record from the field metadata.
            return await Task.Run(() =>
            {
                var key = GenerateCustomFieldKey(extra, job);

                var customFields = _customFieldsRepository.Get(key);
                if (customFields == null)
                {
                    customFields = new CustomFields();
                    var dataFields = _customFieldsRepository.FetchCustomFieldsMetaData();
                    foreach (var dataField in dataFields)
                    {
                        var dataFieldName = dataField.FieldName;

                        // If a metadata field name is already in Fields, for example because it is
                        // repeated, its metadata is applied again to the existing entry instead of
                        // a second entry being added.
                        if (customFields.Fields.ContainsKey(dataFieldName))
                        {
                            customFields.Fields[dataFieldName].ApplyMetaData(dataField);
                        }
                        else
                        {
                            var data = new CustomFields.CustomFieldData(customFields, dataField);
                            customFields.Fields.Add(dataFieldName, data);
                        }
                    }

                    // The blank record carries the same job/extra key used for the lookup. It is
                    // marked Clean because it holds no edits yet.
                    customFields.PrimaryKey = key;
                    customFields.EditedState = EditedState.Clean;
                }

                return customFields;
            });

        }


        /// <summary>
        /// Passes key and take straight to the repository. GetLTAsync is the matching call in the
        /// other direction.
        /// </summary>
        public async Task<IEnumerable<JCExtraList>> GetGTAsync(JCJobExtraKey key, int take)
        {
            return await Task.Run(() => _jcExtraListRepository.GetAllJobExtrasGTKey(key, take));
        }


        /// <summary>
        /// Synchronous, unlike the other lookups here.
        /// </summary>
        public int GetInitialIndexValue(string key)
        {
            return _jcExtraSetupInitialListIndexRepository.GetInitialIndexValue(key);
        }

        public async Task<IEnumerable<JCExtraList>> GetLTAsync(JCJobExtraKey key, int take)
        {
            return await Task.Run(() => _jcExtraListRepository.GetAllJobExtrasLTKey(key, take));
        }

        public async Task<IEnumerable<JCExtraList>> GetSubsetAsync()
        {
            return await Task.Run(() => _jcExtraListRepository.GetAllJCExtraList());
        }

        public async Task<JCExtraList> GetSubsetAsync(JCJobExtraKey key)
        {
            return await Task.Run(() => _jcExtraListRepository.Get(key));
        }


        public async Task<IEnumerable<JCExtraList>> GetSubsetAsync(string job)
        {
            return await Task.Run(() => _jcExtraListRepository.GetJCExtraListByJob(job));
        }

       
        public async Task RemoveAsync(JCJobExtraKey key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            // The order matters: the extra must be gone before the job check counts the remaining
            // extras. For example, removing a job's only extra leaves a count of 0, so the job is
            // switched to 1.
            await Task.Run(() => _jcJobExtraRepository.Remove(key));
            await EnforceJobTrackingExtrasRemove(key.Job);
        }

        public async Task RemoveCustomFieldsAsync(string extra, string job)
        {
            // Empty or null codes return without any call, so nothing is removed and no error is
            // raised.
            if (string.IsNullOrEmpty(extra) || string.IsNullOrEmpty(job))
            {
                return;
            }

            var key = GenerateCustomFieldKey(extra, job);
            await Task.Run(() => _customFieldsRepository.Remove(key));
        }

        public async Task SetCustomFieldsAsync(string extra, CustomFields customFields)
        {
            // extra is only tested for being non-empty; the record written is identified by
            // customFields itself.
            if (string.IsNullOrEmpty(extra) || customFields == null)
            {
                return;
            }

            await Task.Run(() => _customFieldsRepository.Set(customFields));
        }

        public async Task UpdateAsync(JCJobExtra extra)
        {
            if (extra == null)
            {
                throw new ArgumentNullException(nameof(extra));
            }

            // As in AddAsync, the job is set to 2 after the update, so an update also marks the
            // job even when the value was previously something else.
            await Task.Run(() => _jcJobExtraRepository.Update(extra));
            await EnforceJobTrackingExtrasSave(extra.Job);
        }


        internal async Task<bool> CostCodeExistsForExtra(JCJobExtraKey key)
        {
            var costCodes = await _costCodeService.GetSubsetAsync(key.Job, key.Extra);
            // Count() walks the whole returned sequence; any cost code at all blocks deletion.
            return costCodes.Count() > 0;
        }

        /// <summary>
        /// Determines if costs or billings have been added to the extra.
        /// </summary>
        internal async Task<bool> HasCostOrBillingsPosted(JCJobExtraKey key)
        {
            // A missing extra yields false, so CanDeleteAsync then goes on to the cost code check.
            var result = false;
            var extra = await GetAsync(key);
            if (extra != null)
            {
                // Any one non-zero amount among billed, estimate, revised commitment and cost
                // counts as posted. For example, JTDCost non-zero with the other three zero still
                // returns true.
                if (AcctgMath.IsNotZero(extra.JTDWorkBilled) ||
                    AcctgMath.IsNotZero(extra.TotalEstimate) ||
                    AcctgMath.IsNotZero(extra.RevisedCommitment) ||
                    AcctgMath.IsNotZero(extra.JTDCost))
                {
                    result = true;
                }
            }

            return result;
        }

        #region private methods

        /// <summary>
        /// Does nothing if the job record is not found.
        /// </summary>
        private async Task EnforceJobTrackingExtrasRemove(string job)
        {
            var jobModel = await Task.Run(() => _jobAllFieldsRepository.Get(job));
            if (jobModel == null)
            {
                return;
            }
            //model enforcement
            const short untrackedExtraStatus = 1;
            // When the job is already 1, the extras list is not queried at all. For example, a job
            // at 2 with no extras left is set to 1 and written back; a job at 2 with one extra
            // remaining is left at 2.
            if (jobModel.Extras != untrackedExtraStatus)
            {
                var areCountExtras = await GetSubsetAsync(job);
                var areThereNoExtras = areCountExtras.Count() == 0;

                if (areThereNoExtras)
                {
                    jobModel.Extras = untrackedExtraStatus;
                    await Task.Run(() => _jobAllFieldsRepository.Update(jobModel));
                }
            }
        }

        private async Task EnforceJobTrackingExtrasSave(string job)
        {
            // Does nothing if the job record is not found.
            var jobModel = await Task.Run(() => _jobAllFieldsRepository.Get(job));
            if (jobModel == null)
            {
                return;
            }
            //model enforcement
            const short trackedExtraStatus = 2;
            // Any value other than 2, not only 1, is overwritten with 2. The job is written back
            // only when the value actually changes.
            if (jobModel.Extras != trackedExtraStatus)
            {
                jobModel.Extras = trackedExtraStatus;
                await Task.Run(() => _jobAllFieldsRepository.Update(jobModel));
            }
        }

        /// <summary>
        /// The audit key uses XJOB and EXTRA, which differ from the XUJOB and XUEXTRA names used
        /// for custom field keys.
        /// </summary>
        private Dictionary<String, String> GetKeyFields(JCJobExtraKey key)
        {
            var fields = new Dictionary<string, string>
            {
                { "XJOB", key.Job},
                { "EXTRA", key.Extra },
            };
            return fields;
        }
        #endregion
    }
}
