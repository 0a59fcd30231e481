/*
 * Implements job cost code operations for a job costing module: create, update, remove and look up
 * cost code records; copy standard categories onto a new job cost code; check whether a cost code
 * may gain categories or be deleted; write audit entries; and load or save custom fields. Most
 * reads are thin wrappers that push a synchronous repository call onto Task.Run. The delete check
 * chains three internal queries in a fixed order and returns the first failure message. The
 * example-format helpers share one lock and read the section table from the formatting service.
 */
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.MvvmInfrastructure;
using Sage.Data.MetaData;
using Sage.Formatting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using static VelreLor.AccountingCore.AcctgMath;

namespace VelreLor.AccountingServices.JC.CostCode
{
    /// <summary>
    /// Every dependency is resolved from the Unity container in the constructor and held in
    /// readonly fields, so the service keeps no per-call state apart from the formatting lock.
    /// </summary>
    public class CostCodeService : ICostCodeService, IService
    {
        private readonly IAuditSetupService _auditSetupService;
        private readonly ICategoryService _categoryService;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly ICustomFieldsRepository _customFieldsRepository;
        private readonly IFormattingService _formattingService;
        /// <summary>
        /// Guards every use of _formattingService in the example-format helpers. C# locks are
        /// re-entrant, so GetExampleFormat can call GetUnformattedCostCodeIDExpectedLength while it
        /// already holds this lock without deadlocking.
        /// </summary>
        private readonly object formattingServiceLockObject = new object();
        private readonly IJCCostCodeListRepository _jcCostCodeListRepository;
        private readonly IJCCostCodeSetupInitialListIndexRepository _jcCostCodeSetupInitialListIndexRepository;
        private readonly IJCGroupCostCodeService _jcGroupCostCodeService;
        private readonly IJCJobCostCodeRepository _jcJobCostCodeRepository;
        private readonly IJCMasterService _jcMasterService;
        private readonly IStandardCategoryService _standardCategoryService;
        private readonly IStandardCostCodeService _standardCostCodeService;
        /// <summary>
        /// Resolution happens once, here. A missing registration therefore fails when the service
        /// is constructed, not on first use.
        /// </summary>
        public CostCodeService(IUnityContainer container)
        {
            if (container == null)
                throw new ArgumentNullException("container");

            _jcJobCostCodeRepository = container.Resolve<IJCJobCostCodeRepository>();
            _jcCostCodeListRepository = container.Resolve<IJCCostCodeListRepository>();
            _formattingService = container.Resolve<IFormattingService>();
            // The custom fields repository and the audit service are resolved by registration
            // name, not just by interface, so the matching named registrations must exist in the
            // container.
            _customFieldsRepository = container.Resolve<ICustomFieldsRepository>(22.ToString(CultureInfo.InvariantCulture));
            _customDescriptionService = container.Resolve<ICustomDescriptionService>();
            _standardCostCodeService = container.Resolve<IStandardCostCodeService>();
            _jcCostCodeSetupInitialListIndexRepository = container.Resolve<IJCCostCodeSetupInitialListIndexRepository>();
            _jcMasterService = container.Resolve<IJCMasterService>();
            _standardCategoryService = container.Resolve<IStandardCategoryService>();
            _categoryService = container.Resolve<ICategoryService>();
            _auditSetupService = container.Resolve<IAuditSetupService>("JCM_MASTER_COST_CODE");
            _jcGroupCostCodeService = container.Resolve<IJCGroupCostCodeService>();
        }

        #region methods

        public void Add(JCJobCostCode costCode)
        {
            if (costCode == null)
                throw new ArgumentNullException("costCode");
            // Adds synchronously, with no standard-category copying; AddJobCategoriesAsync is a
            // separate call.
            _jcJobCostCodeRepository.Add(costCode);
        }

        /// <summary>
        /// Looks up the standard cost code with the same code. Nothing is added when no standard
        /// record exists.
        /// </summary>
        public async Task AddJobCategoriesAsync(JCJobCostCode costCode)
        {
            if (costCode == null)
                throw new ArgumentNullException("costCode");

            JCStandardCostCode costCodeRecord = await _standardCostCodeService.GetAsync(costCode.CostCode);
            if (costCodeRecord != null)
            {
                // Maps each non-empty category slot to its unit description. Dictionary.Add throws
                // ArgumentException if the same category appears in two slots of the standard
                // record.
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(costCodeRecord.Category1))
                    dictionary.Add(costCodeRecord.Category1, costCodeRecord.UnitDescription1);
                if (!string.IsNullOrEmpty(costCodeRecord.Category2))
                    dictionary.Add(costCodeRecord.Category2, costCodeRecord.UnitDescription2);
                if (!string.IsNullOrEmpty(costCodeRecord.Category3))
                    dictionary.Add(costCodeRecord.Category3, costCodeRecord.UnitDescription3);
                if (!string.IsNullOrEmpty(costCodeRecord.Category4))
                    dictionary.Add(costCodeRecord.Category4, costCodeRecord.UnitDescription4);
                if (!string.IsNullOrEmpty(costCodeRecord.Category5))
                    dictionary.Add(costCodeRecord.Category5, costCodeRecord.UnitDescription5);
                if (!string.IsNullOrEmpty(costCodeRecord.Category6))
                    dictionary.Add(costCodeRecord.Category6, costCodeRecord.UnitDescription6);
                if (!string.IsNullOrEmpty(costCodeRecord.Category7))
                    dictionary.Add(costCodeRecord.Category7, costCodeRecord.UnitDescription7);
                if (!string.IsNullOrEmpty(costCodeRecord.Category8))
                    dictionary.Add(costCodeRecord.Category8, costCodeRecord.UnitDescription8);
                if (!string.IsNullOrEmpty(costCodeRecord.Category9))
                    dictionary.Add(costCodeRecord.Category9, costCodeRecord.UnitDescription9);
                if (!string.IsNullOrEmpty(costCodeRecord.Category10))
                    dictionary.Add(costCodeRecord.Category10, costCodeRecord.UnitDescription10);
                if (!string.IsNullOrEmpty(costCodeRecord.Category11))
                    dictionary.Add(costCodeRecord.Category11, costCodeRecord.UnitDescription11);
                if (!string.IsNullOrEmpty(costCodeRecord.Category12))
                    dictionary.Add(costCodeRecord.Category12, costCodeRecord.UnitDescription12);

                // Read once before the loop, because the account group belongs to the job and is
                // the same for every category.
                int jobCostAccountGroup = _jcMasterService.GetJobCostAccountGroup(costCode.Job);

                foreach (KeyValuePair<string, string> entry in dictionary)
                {
                    // A category with no standard record is skipped silently.
                    // CanAddJobCategoriesAsync reports that same case as an error.
                    JCStandardCategory standardCategory = await _standardCategoryService.GetAsync(entry.Key);
                    if (standardCategory != null)
                    {
                        VelreLor.AccountingCore.Entities.JCJobCategory jobCategory = new VelreLor.AccountingCore.Entities.JCJobCategory();
                        jobCategory.Job = costCode.Job;
                        jobCategory.Extra = costCode.Extra;
                        jobCategory.CostCode = costCode.CostCode;
                        jobCategory.Category = entry.Key;
                        jobCategory.Description = standardCategory.Description;
                        jobCategory.AccumulateAs = standardCategory.AccumulateAs;
                        jobCategory.ExemptStatus = standardCategory.ExemptStatus;
                        // A unit description set on the standard cost code's slot wins. An empty
                        // one falls back to the standard category's own cost unit description.
                        if (string.IsNullOrEmpty(entry.Value))
                            jobCategory.CostUnitDescription = standardCategory.CostUnitDescription;
                        else
                            jobCategory.CostUnitDescription = entry.Value;

                        // Account groups 1, 2 and 3 pick CostAccountA, B or C from the standard
                        // category. Any other value, for example 0, keeps the cost account already
                        // on the job cost code.
                        switch (jobCostAccountGroup)
                        {
                            case 1:
                                jobCategory.CostAccount = standardCategory.CostAccountA;
                                break;
                            case 2:
                                jobCategory.CostAccount = standardCategory.CostAccountB;
                                break;
                            case 3:
                                jobCategory.CostAccount = standardCategory.CostAccountC;
                                break;
                            default:
                                jobCategory.CostAccount = costCode.CostAccount;
                                break;
                        }

                        // Categories are added one at a time in dictionary order. A failure
                        // partway leaves the earlier categories added.
                        await _categoryService.AddAsync(jobCategory);
                    }
                }
            }
        }

        public async Task AuditAddedAsync(JCJobCostCodeKey key, IList<Tuple<string, string>> addedvalues)
        {
            // The audit key uses the field names PJOB, PEXTRA and PHASE, which differ from the
            // PU-prefixed names used for custom fields.
            var keyFields = GetKeyFields(key);
            // Task.Run with an async lambda unwraps the inner task, so awaiting this waits for the
            // audit write itself to finish.
            await Task.Run(() => _auditSetupService.AuditSetupAddedAsync(keyFields, "PHASE", addedvalues));
        }

        public async Task AuditChangedAsync(JCJobCostCodeKey key, IList<Tuple<string, string, string>> changedvalues)
        {
            var keyFields = GetKeyFields(key);
            await Task.Run(() => _auditSetupService.AuditSetupChangedAsync(keyFields, "PHASE", changedvalues));
        }

        public async Task AuditRemovedAsync(JCJobCostCodeKey key, IList<Tuple<string, string>> deletedvalues)
        {
            var keyFields = GetKeyFields(key);
            await Task.Run(() => _auditSetupService.AuditSetupDeletedAsync(keyFields, "PHASE", deletedvalues));
        }

        /// <summary>
        /// Returns (true, empty) when no standard cost code exists. It fails on the first category
        /// slot whose standard category is missing, using that category's message.
        /// </summary>
        public async Task<Tuple<bool, string>> CanAddJobCategoriesAsync(JCJobCostCode costCode)
        {
            string errorMessage = string.Empty;

            if (costCode == null)
                return new Tuple<bool, string>(false, "JCJobCostCode is null");

            JCStandardCostCode costCodeRecord = await _standardCostCodeService.GetAsync(costCode.CostCode);
            if (costCodeRecord != null)
            {
                // A list is used here, so a category repeated across slots is simply checked
                // twice.
                List<string> list = new List<string>();
                if (!string.IsNullOrEmpty(costCodeRecord.Category1))
                    list.Add(costCodeRecord.Category1);
                if (!string.IsNullOrEmpty(costCodeRecord.Category2))
                    list.Add(costCodeRecord.Category2);
                if (!string.IsNullOrEmpty(costCodeRecord.Category3))
                    list.Add(costCodeRecord.Category3);
                if (!string.IsNullOrEmpty(costCodeRecord.Category4))
                    list.Add(costCodeRecord.Category4);
                if (!string.IsNullOrEmpty(costCodeRecord.Category5))
                    list.Add(costCodeRecord.Category5);
                if (!string.IsNullOrEmpty(costCodeRecord.Category6))
                    list.Add(costCodeRecord.Category6);
                if (!string.IsNullOrEmpty(costCodeRecord.Category7))
                    list.Add(costCodeRecord.Category7);
                if (!string.IsNullOrEmpty(costCodeRecord.Category8))
                    list.Add(costCodeRecord.Category8);
                if (!string.IsNullOrEmpty(costCodeRecord.Category9))
                    list.Add(costCodeRecord.Category9);
                if (!string.IsNullOrEmpty(costCodeRecord.Category10))
                    list.Add(costCodeRecord.Category10);
                if (!string.IsNullOrEmpty(costCodeRecord.Category11))
                    list.Add(costCodeRecord.Category11);
                if (!string.IsNullOrEmpty(costCodeRecord.Category12))
                    list.Add(costCodeRecord.Category12);

                foreach (string category in list)
                {
                    JCStandardCategory standardCategory = await _standardCategoryService.GetAsync(category);
                    if (standardCategory == null)
                    {
                        // The message passes through the custom description service before it is
                        // returned, and the category code is embedded in it.
                        errorMessage = await _customDescriptionService.GetCustomDescriptionAsync("This [18] cannot be created yet. You must first create a standard [12] for " + category + ".");
                        return new Tuple<bool, string>(false, errorMessage);
                    }
                }
            }
            return new Tuple<bool, string>(true, errorMessage);
        }

        /// <summary>
        /// Checks whether a cost code can be deleted.
        /// </summary>
        /// <param name="key">costcodekey</param>
        /// <param name="skipCostAndBillingPostedValidation">skips the posted cost and billing check</param>
        /// <returns>flag if costcode can be deleted and error message</returns>
        public async Task<Tuple<bool, string>> CanDeleteAsync(JCJobCostCodeKey key, bool skipCostAndBillingPostedValidation)
        {
            string errorMessage = string.Empty;
            if (key == null)
                return new Tuple<bool, string>(false, "JCJobCostCodeKey is null");

            if (!skipCostAndBillingPostedValidation)
            {
                // With skipCostAndBillingPostedValidation true, a cost code carrying estimates or
                // posted amounts can still pass, provided the later checks succeed.
                if (await CostCodeHasPostedCostOrBilling(key))
                {
                    errorMessage = await _customDescriptionService.GetCustomDescriptionAsync("This [18] cannot be deleted. Costs or Billings have been posted using this [18].");
                    return new Tuple<bool, string>(false, errorMessage);
                }
            }
            if (await DetailCostCodesExist(key))
            {
                errorMessage = await _customDescriptionService.GetCustomDescriptionAsync("All associated [18] records for this [18] must be removed before the [18] can be deleted.");
                return new Tuple<bool, string>(false, errorMessage);
            }
            if (await CategoryExistsForCostCode(key))
            {
                errorMessage = await _customDescriptionService.GetCustomDescriptionAsync("All [12] records for this [18] must be removed before the [18] can be deleted.");
                return new Tuple<bool, string>(false, errorMessage);
            }
            return new Tuple<bool, string>(true, errorMessage);//everything checks out to allow delete
        }

        /// <summary>
        /// Delegates to the cost code list repository rather than the job cost code repository.
        /// </summary>
        public async Task<bool> CostCodeExistsForJobAsync(string job)
        {
            return await Task.Run(() => _jcCostCodeListRepository.CostCodeExistsForJob(job));

        }

        /// <summary>
        /// The custom fields key uses PUJOB, PUEXTRA and PUPHASE. RemoveCustomFieldsAsync builds
        /// its key here, and so does GetCustomFieldsAsync.
        /// </summary>
        public IDictionary<string, object> GenerateCustomFieldKey(string costCode, string job, string extra)
        {
            return new Dictionary<string, object>
            {
                {"PUJOB", job},
                {"PUEXTRA", extra},
                {"PUPHASE", costCode}
            };
        }

        public async Task<JCJobCostCode> GetAsync(JCJobCostCodeKey key)
        {
            return await Task.Run(() => _jcJobCostCodeRepository.Get(key));
        }

        /// <summary>
        /// Returns the stored custom fields, or a new empty set built from metadata when nothing is
        /// stored for this key.
        /// </summary>
        public async Task<CustomFields> GetCustomFieldsAsync(string costCode, string job, string extra)
        {
            return await Task.Run(() =>
            {
                IDictionary<string, object> key = this.GenerateCustomFieldKey(costCode, job, extra);
                CustomFields repoCustomFields = _customFieldsRepository.Get(key);

                if (repoCustomFields == null)
                {
                    repoCustomFields = new CustomFields();

                    // Every metadata field becomes an entry. If a field name repeats, the later
                    // metadata is applied to the existing entry instead of adding a second key.
                    foreach (IDataField field in _customFieldsRepository.FetchCustomFieldsMetaData())
                    {
                        string fieldName = field.FieldName;

                        if (repoCustomFields.Fields.ContainsKey(fieldName))
                        {
                            repoCustomFields.Fields[fieldName].ApplyMetaData(field);
                            continue;
                        }

                        repoCustomFields.Fields.Add(fieldName, new CustomFields.CustomFieldData(repoCustomFields, field));
                    }

                    // The generated key and the New state let the returned object be told apart
                    // from a record loaded from the repository.
                    repoCustomFields.PrimaryKey = key;

                    repoCustomFields.EditedState = EditedState.New;
                }

                return repoCustomFields;
            });
        }

        /// <summary>
        /// Formats a run of 'x' characters as long as the summed section lengths. For sections of
        /// 2, 2 and 4 it formats "xxxxxxxx". Any exception gives an empty string.
        /// </summary>
        public string GetExampleFormat()
        {
            lock (formattingServiceLockObject)
            {
                try
                {
                    int expectedLength = GetUnformattedCostCodeIDExpectedLength();
                    return _formattingService.FormatText("JCM_MASTER_COST_CODE", "PHASE", new String('x', expectedLength));
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Builds two strings from the section table, skipping row 0. The first repeats the row
        /// index digit, using the count in column 4 and appending column 5 after each group. The
        /// second appends column 2 and then column 5 for each row.
        /// </summary>
        public string GetExampleFormatWithSectionNames()
        {
            StringBuilder exampleStringLengths = new StringBuilder();
            StringBuilder exampleStringDivisors = new StringBuilder();
            lock (formattingServiceLockObject)
            {
                DataTable dataTable = null;
                try
                {
                    dataTable = _formattingService.GetSectionsForFieldCode(18, 0);
                    //if table is null or number of divisors/sections returned = 1 or less, then don't bother returning section names - we won't display section names for smartcontrols/drop down list controls, since it will cause confusion
                    //with number of characters beyond the mask (In Below display you still see 8 characters beyond the 1st set of Xs):
                    //XX/XX/XXXX/YYYYYYYYYYYYY
                    if (dataTable == null || dataTable.Rows.Count <= 1)
                        return string.Empty;

                    for (int i = 1; i < dataTable.Rows.Count; i++)
                    {
                        // For rows 1 and 2 with column 4 values 2 and 3 and column 5 "-", this
                        // builds "11-222-". Only the first character of the index is used, so row
                        // 12 would repeat '1'.
                        exampleStringLengths.Append(new string(i.ToString(CultureInfo.InvariantCulture)[0], Convert.ToInt32(dataTable.Rows[i][4])));
                        exampleStringLengths.Append(dataTable.Rows[i][5]);

                        exampleStringDivisors.Append(dataTable.Rows[i][2]);
                        exampleStringDivisors.Append(dataTable.Rows[i][5]);
                    }

                    // Yields "lengths (divisors)", for example "11-222- (A-B-)" when column 2
                    // holds A and B.
                    return string.Format("{0} ({1})", exampleStringLengths, exampleStringDivisors);
                }
                catch
                {
                    // Any failure while reading the table, such as a bad Convert.ToInt32 value,
                    // gives an empty string instead of an exception.
                    return string.Empty;
                }
                finally
                {
                    // Disposed on every path, including the early return for one row or fewer.
                    if (dataTable != null)
                        dataTable.Dispose();
                }
            }

        }

        /// <summary>
        /// Pages forward from the given key, returning up to take records. GetLTAsync is the
        /// backward counterpart.
        /// </summary>
        public async Task<IEnumerable<JCCostCodeList>> GetGTAsync(JCJobCostCodeKey key, int take)
        {
            return await Task.Run(() => _jcCostCodeListRepository.GetAllJobCostCodesGTKey(key, take));
        }

        /// <summary>
        /// The key is passed straight to the setup repository, which supplies the starting list
        /// position.
        /// </summary>
        public async Task<int> GetInitialIndexValueAsync(string key)
        {
            return await Task.Run(() => _jcCostCodeSetupInitialListIndexRepository.GetInitialIndexValue(key));
        }

        public async Task<IEnumerable<JCCostCodeList>> GetLTAsync(JCJobCostCodeKey key, int take)
        {
            return await Task.Run(() => _jcCostCodeListRepository.GetAllJobCostCodesLTKey(key, take));
        }

        /// <summary>
        /// Returns the full cost code list across all jobs. The overloads below narrow it to one
        /// job and extra, or to a single key.
        /// </summary>
        public async Task<IEnumerable<JCCostCodeList>> GetSubsetAsync()
        {
            return await Task.Run(() => _jcCostCodeListRepository.GetAllJCCostCodeList());
        }

        public async Task<IEnumerable<JCCostCodeList>> GetSubsetAsync(string job, string extra)
        {
            return await Task.Run(() => _jcCostCodeListRepository.GetJCCostCodeListByJobandExtra(job, extra));
        }

        public async Task<JCCostCodeList> GetSubsetAsync(JCJobCostCodeKey key)
        {
            return await Task.Run(() => _jcCostCodeListRepository.Get(key));
        }

        /// <summary>
        /// Removal and UpdateAsync run through STATaskFactory.StartNewAsync, while the read methods
        /// use Task.Run.
        /// </summary>
        public async Task RemoveAsync(JCJobCostCodeKey key)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            await STATaskFactory.StartNewAsync(() =>
            {
                _jcJobCostCodeRepository.Remove(key);
            });
        }

        public async Task RemoveCustomFieldsAsync(string costCode, string job, string extra)
        {
            // Returns silently without a cost code or job. An empty extra is still allowed into
            // the key.
            if (string.IsNullOrEmpty(costCode) || string.IsNullOrEmpty(job))
                return;
            var key = GenerateCustomFieldKey(costCode, job, extra);
            await Task.Run(() => _customFieldsRepository.Remove(key));
        }

        public async Task SetCustomFieldsAsync(string costCode, CustomFields customFields)
        {
            // The cost code is only checked for emptiness. The repository writes using the key
            // already held inside customFields.
            if (string.IsNullOrEmpty(costCode) || customFields == null)
                return;
            await Task.Run(() => _customFieldsRepository.Set(customFields));
        }

        public async Task UpdateAsync(JCJobCostCode costCode)
        {
            if (costCode == null)
                throw new ArgumentNullException("costCode");

            await STATaskFactory.StartNewAsync(() =>
            {
                _jcJobCostCodeRepository.Update(costCode);
            });
        }

        internal async Task<bool> CategoryExistsForCostCode(JCJobCostCodeKey key)
        {
            // True when the category service returns any category for this job, extra and cost
            // code. The key must be non-null, as CanDeleteAsync checks before calling.
            return (await _categoryService.GetSubsetAsync(key.Job, key.Extra, key.CostCode)).Count() > 0;
        }

        /// <summary>
        /// True when any of total estimate, revised commitment, job-to-date billed or job-to-date
        /// cost is non-zero by AcctgMath.IsNotZero. A cost code that cannot be found counts as not
        /// costed.
        /// </summary>
        internal async Task<bool> CostCodeHasPostedCostOrBilling(JCJobCostCodeKey key)
        {
            bool isCosted = false;

            JCJobCostCode costCode = await GetAsync(key);
            if (costCode != null)
            {
                if (IsNotZero(costCode.TotalEstimate) || IsNotZero(costCode.RevisedCommitment) || IsNotZero(costCode.JTDWorkBilled) || IsNotZero(costCode.JTDCost))
                {
                    isCosted = true;
                }
            }
            return isCosted;
        }

        /// <summary>
        /// Applies only when the key is a group cost code. For any other code, the method returns
        /// false without listing the job's cost codes.
        /// </summary>
        internal async Task<bool> DetailCostCodesExist(JCJobCostCodeKey key)
        {
            bool detailCostCodeExists = false;
            int sectionNumber = 0;
            if (_jcGroupCostCodeService.IsGroupCostCode(key.CostCode, out sectionNumber))
            {
                var costCodes = await GetSubsetAsync(key.Job, key.Extra);
                foreach (JCCostCodeList costCode in costCodes)
                {
                    // Another cost code on the same job and extra is a detail of this group when
                    // mapping it at the group's section number gives back this group's code. The
                    // group itself is excluded.
                    if (costCode.CostCode != key.CostCode && _jcGroupCostCodeService.GetGroupCostCode(costCode.CostCode, sectionNumber, -1) == key.CostCode)
                    {
                        detailCostCodeExists = true;
                    }
                }
            }

            return detailCostCodeExists;
        }

        /// <summary>
        /// Used only for the audit calls. The PHASE entry matches the field name passed to the
        /// audit service.
        /// </summary>
        private Dictionary<string, string> GetKeyFields(JCJobCostCodeKey key)
        {
            return new Dictionary<string, string>
            {
                { "PJOB", key.Job },
                { "PEXTRA", key.Extra },
                { "PHASE", key.CostCode }
            };
        }

        /// <summary>
        /// Sums the section lengths for rows 1 onward. Like the other helpers, it ignores row 0. A
        /// null table or any exception gives 0, which makes GetExampleFormat format an empty run.
        /// </summary>
        private int GetUnformattedCostCodeIDExpectedLength()
        {

            lock (formattingServiceLockObject)
            {
                DataTable dataTable = null;
                try
                {
                    dataTable = _formattingService.GetSectionsForFieldCode(18, 0);
                    int length = 0;
                    if (dataTable == null)
                        return length;
                    // The table only supplies the row count here; each length comes from
                    // GetSectionLength, not from the table's columns.
                    for (int i = 1; i < dataTable.Rows.Count; i++)
                    {
                        length += _formattingService.GetSectionLength(18, i);
                    }

                    return length;

                }
                catch
                {
                    return 0;
                }
                finally
                {
                    if (dataTable != null)
                        dataTable.Dispose();
                }
            }
        }

        #endregion
    }
}
