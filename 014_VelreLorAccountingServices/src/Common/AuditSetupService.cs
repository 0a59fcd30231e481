/*
 * Records audit entries for setup data that was added, changed or deleted. Each public method
 * works in the same order. First it checks that the object-name field is one of the key fields.
 * Next it builds a second dictionary that maps each key field to a display label, picked by the
 * repository's table name. Last it passes the key values, the labels and the value tuples to the
 * repository. Some labels are fixed text; others come from the custom description service, so they
 * can differ between installations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;

namespace VelreLor.AccountingServices.Common
{
    /// <summary>
    /// Provides methods to insert audit record
    /// </summary>
    public class AuditSetupService : IAuditSetupService
    {
        /// <summary>
        /// Repository resolved by name in the constructor. It does two jobs here: its
        /// PervasiveTableName picks the label rules in GetKeyFieldsDescription, and it receives
        /// every audit record.
        /// </summary>
        private readonly IAuditSetupRepository _auditSetupRepository;
        /// <summary>
        /// Supplies configurable labels for the cost code and extra key fields.
        /// </summary>
        private readonly ICustomDescriptionService _customDescriptionService;

        /// <summary>
        /// Initializes a new instance of the AuditSetupService class. 
        /// </summary>
        public AuditSetupService(IUnityContainer container, string metaDataKey)
        {
            // Checked before any Resolve call, so a null container raises ArgumentNullException
            // rather than a NullReferenceException.
            if (container == null) { throw new ArgumentNullException("container"); }
            // metaDataKey is the registration name, so each instance of this service is bound to
            // one repository and therefore to one table.
            _auditSetupRepository = container.Resolve<IAuditSetupRepository>(metaDataKey);
            _customDescriptionService = container.Resolve<ICustomDescriptionService>();
        }

        /// <summary>
        /// Validation, label lookup and the repository write run one after another, each awaited,
        /// so the repository never sees key fields that failed validation. If validation fails, the
        /// returned task faults with ArgumentException before any lookup is made.
        /// </summary>
        public async Task AuditSetupAddedAsync(Dictionary<string, string> keyFields, string objectNameKeyField, IList<Tuple<string, string>> addedvalues)
        {
            VerifyObjectNameKeyField(keyFields, objectNameKeyField);
            var descriptionKeyFields = await Task.Run(() => GetKeyFieldsDescription(keyFields));
            await Task.Run(() => _auditSetupRepository.AuditAdded(keyFields, descriptionKeyFields, objectNameKeyField, addedvalues));
        }

        /// <summary>
        /// Same sequence as AuditSetupAddedAsync. The three-string tuples in changedvalues reach
        /// AuditChanged unchanged.
        /// </summary>
        public async Task AuditSetupChangedAsync(Dictionary<string, string> keyFields, string objectNameKeyField, IList<Tuple<string, string, string>> changedvalues)
        {
            VerifyObjectNameKeyField(keyFields, objectNameKeyField);
            var descriptionKeyFields = await Task.Run(() => GetKeyFieldsDescription(keyFields));
            await Task.Run(() => _auditSetupRepository.AuditChanged(keyFields, descriptionKeyFields, objectNameKeyField, changedvalues));
        }

        /// <summary>
        /// Same sequence as AuditSetupAddedAsync, but it calls AuditDeleted.
        /// </summary>
        public async Task AuditSetupDeletedAsync(Dictionary<string, string> keyFields, string objectNameKeyField, IList<Tuple<string, string>> deletedvalues)
        {
            VerifyObjectNameKeyField(keyFields, objectNameKeyField);
            var descriptionKeyFields = await Task.Run(() => GetKeyFieldsDescription(keyFields));
            await Task.Run(() => _auditSetupRepository.AuditDeleted(keyFields, descriptionKeyFields, objectNameKeyField, deletedvalues));
        }

        /// <summary>
        /// Asks the description service for the label stored under a fixed key. Cost code fields
        /// use it in all three JCM cost code and category cases.
        /// </summary>
        private async Task<string> GetCostCodeCustomDescription()
        {
            return await _customDescriptionService.GetCustomDescriptionAsync("[18I]");
        }

        /// <summary>
        /// Same lookup as GetCostCodeCustomDescription, but with the key used for every extra
        /// field.
        /// </summary>
        private async Task<string> GetExtraCustomDescription()
        {
            return await _customDescriptionService.GetCustomDescriptionAsync("[15I]");
        }

        /// <summary>
        /// Used only by the default branch. For the two GLM table names, every field gets the same
        /// label. For example, keys ACCT and DEPT on GLM_MASTER_ACCOUNT both map to "Account". For
        /// any other table, the field name itself becomes the label.
        /// </summary>
        private async Task<string> GetKeyDescription(string metaDataKey, string field)
        {
            // This completes at once, so the method never really waits and returns an already
            // finished task.
            await Task.FromResult(0);
            switch (metaDataKey)
            {
                case "GLM_MASTER_ACCOUNT":
                    return "Account";
                case "GLM_MASTER_BASE_ACCOUNT":
                    return "Base Account";
                default:
                    return field;
            }
        }

        /// <summary>
        /// Builds the key-field-to-label map that goes to the repository next to the raw key
        /// values. The keys are matched exactly and are case-sensitive.
        /// </summary>
        private async Task<Dictionary<string, string>> GetKeyFieldsDescription(Dictionary<string, string> keyFields)
        {
            Dictionary<string, string> keyFieldsDescription = new Dictionary<string, string>();
            // The table name is upper-cased, so the case labels below match whatever casing the
            // repository reports.
            var metaDataKey = _auditSetupRepository.PervasiveTableName.ToUpper();

            switch (metaDataKey)
            {
                case "JCM_MASTER_CATEGORY":
                    // In the JCM branches, a key that is not listed gets no entry. The label map
                    // can therefore hold fewer keys than keyFields.
                    foreach (var key in keyFields.Keys)
                    {
                        switch (key)
                        {
                            case "CJOB":
                                keyFieldsDescription.Add(key, "Job");
                                break;
                            case "CEXTRA":
                                // Each matching key makes its own service call; results are not
                                // cached across keys.
                                keyFieldsDescription.Add(key, await Task.Run(() => GetExtraCustomDescription()));
                                break;
                            case "CPHASE":
                                keyFieldsDescription.Add(key, await Task.Run(() => GetCostCodeCustomDescription()));
                                break;
                            case "CAT":
                                keyFieldsDescription.Add(key, "Category");
                                break;
                        }
                    }
                    break;
                case "JCM_MASTER_COST_CODE":
                    foreach (var key in keyFields.Keys)
                    {
                        switch (key)
                        {
                            case "PJOB":
                                keyFieldsDescription.Add(key, "Job");
                                break;
                            case "PEXTRA":
                                keyFieldsDescription.Add(key, await Task.Run(() => GetExtraCustomDescription()));
                                break;
                            case "PHASE":
                                keyFieldsDescription.Add(key, await Task.Run(() => GetCostCodeCustomDescription()));
                                break;
                        }
                    }
                    break;
                case "JCM_MASTER_EXTRA":
                    foreach (var key in keyFields.Keys)
                    {
                        switch (key)
                        {
                            case "XJOB":
                                keyFieldsDescription.Add(key, "Job");
                                break;
                            case "EXTRA":
                                keyFieldsDescription.Add(key, await Task.Run(() => GetExtraCustomDescription()));
                                break;
                        }
                    }
                    break;
                case "JCM_MASTER_JOB":
                    foreach (var key in keyFields.Keys)
                    {
                        if (key == "JOB")
                        {
                            keyFieldsDescription.Add(key, "Job");
                        }
                    }
                    break;
                case "JCM_MASTER_STANDARD_CATEGORY":
                    foreach (var key in keyFields.Keys)
                    {
                        if (key == "SCAT")
                        {
                            keyFieldsDescription.Add(key, "Standard Category");
                        }
                    }
                    break;
                case "JCM_MASTER_STANDARD_COST_CODE":
                    foreach (var key in keyFields.Keys)
                    {
                        if (key == "SPHASE")
                        {
                            // The fixed word "Standard " is placed in front of the configured cost
                            // code label.
                            keyFieldsDescription.Add(key, "Standard " + await Task.Run(() => GetCostCodeCustomDescription()));
                        }
                    }
                    break;
                // Every key gets an entry here, through GetKeyDescription. So for tables with no
                // JCM case, the map always has the same key count as keyFields.
                default:                    
                    foreach (var key in keyFields.Keys)
                    {
                        keyFieldsDescription.Add(key, await GetKeyDescription(metaDataKey, key));
                    }
                    break;
            }

            return keyFieldsDescription;
        }

        /// <summary>
        /// Guards the repository, which gets objectNameKeyField as a name that must be present in
        /// keyFields. A field name missing from keyFields raises ArgumentException.
        /// </summary>
        private void VerifyObjectNameKeyField(Dictionary<string, string> keyFields, string objectNameKeyField)
        {
            if (!keyFields.Keys.Contains(objectNameKeyField))
                throw new ArgumentException("objectNameKeyField must be contained in keyFields");
        }
    }
}
