/*
 * Validates work-activity observations that belong to field reports before they are read, listed,
 * removed or saved. Shared lookups and checks come from the generic observation validator base,
 * which is built with the work-activities repository and its metadata alias. The contact, extra,
 * cost code, category and field report validators are resolved lazily. ValidateSave gathers the
 * field-check messages into one list and picks add or update rules by whether Wrk_Activity_Index
 * is set. If any message exists, it throws a single ServiceValidationException. Extra, Cost_Code
 * and Category are checked in that order, and each step tells the next whether it ran a lookup, so
 * a changed parent forces its children to be checked again.
 */
using Unity;
using VelreLor.AccountingCore.DAO;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.AB.Validator;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.AccountingServices.Utilities;
using VelreLor.Mobile.RolesProviderService;
using VelreLor.Worker.Common.Tracing;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using static VelreLor.AccountingCore.Extensions.CustomDescriptionExtensions;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    public class PJFRWorkActivitiesFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRWorkActivities, PJFRWorkActivitiesKey, PJFRWorkActivitiesSave>, IPJFRWorkActivitiesFullServiceValidator
    {
        private readonly ISQLCustomDescriptionService _customDescriptionService;
        /// <summary>
        /// Each Lazy dependency is resolved only when its Value is first read, so a save that never
        /// reaches, say, the category check never resolves that validator.
        /// </summary>
        private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
        private readonly Lazy<IABContactServiceValidator> _abContactServiceValidator;
        private readonly Lazy<IJCExtraServiceValidator> _extraValidator;
        private readonly Lazy<IJCCostCodeServiceValidator> _costCodeValidator;
        private readonly Lazy<IJCCategoryServiceValidator> _categoryValidator;
        private readonly IPJFRFieldReportParentContextRepository _fieldReportParentContextRepository;

        public PJFRWorkActivitiesFullServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository, IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
            IRolesProviderService rolesProviderService, IMasterSQLMetaDataService masterSQLMetaDataService, IPJFRWorkActivitiesRepository pjFRWorkActivitiesRepository, ISQLCustomDescriptionService customDescriptionService,
            Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator, Lazy<IABContactServiceValidator> abContactServiceValidator,
            Lazy<IJCExtraServiceValidator> extraValidator, Lazy<IJCCostCodeServiceValidator> costCodeValidator, Lazy<IJCCategoryServiceValidator> categoryValidator) :
            base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, masterSQLMetaDataService, pjFRWorkActivitiesRepository, MasterSQLMetaDataService.MetaDataAlias.PJ_WorkActivities)
        {
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
            _pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
            _abContactServiceValidator = abContactServiceValidator ?? throw new ArgumentNullException(nameof(abContactServiceValidator));
            _extraValidator = extraValidator ?? throw new ArgumentNullException(nameof(extraValidator));
            _costCodeValidator = costCodeValidator ?? throw new ArgumentNullException(nameof(costCodeValidator));
            _categoryValidator = categoryValidator ?? throw new ArgumentNullException(nameof(categoryValidator));
            // The same repository is also handed to the base constructor; this copy is kept for
            // the finalized-report check in ValidateUpdate.
            _fieldReportParentContextRepository = pjFRFieldReportParentContextRepository;
        }

        public PJFRWorkActivities Exists(PJFRWorkActivitiesKey key, bool minimumCheck = false)
        {
            // Delegates to the base lookup by the Wrk_Activity_Index column and returns the stored
            // entity; ValidateUpdate uses that entity as the source of existing values, and
            // ValidateGet depends on this call alone.
            return base.Exists(key, "Wrk_Activity_Index", () => key.Wrk_Activity_Index, ValidationMessages.InvalidWorkActivity, minimumCheck);
        }

        public void ValidateGet(PJFRWorkActivitiesKey key)
        {
            Exists(key);
        }

        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            if (observationListDTO == null)
            {
                // Rejected before SortField is read, since the next line dereferences the DTO.
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "PJFObservationListDTO"));
            }
            // The requested sort field must name a property of the entity, compared without regard
            // to case.
            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);

            // The listing is scoped by frid, so the parent field report must exist as well.
            _pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey() { Field_Report_Index = observationListDTO.frid });
        }

        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // The index lambda ignores its argument and builds the key from the DTO's
            // ObservationIndex; the second lambda tells the base which field report the
            // observation belongs to.
            ValidateRemoveObservation(
                (index) => Exists(new PJFRWorkActivitiesKey { Wrk_Activity_Index = observationDeleteDTO.ObservationIndex }),
                (conditions) => conditions.Field_Report_Index,
                 observationDeleteDTO);
        }

        public override void ValidateSave(PJFRWorkActivitiesSave fullEntity)
        {
            // Starts from the base observation errors and copies them into a list so that later
            // checks can append to it.
            List<string> errorMessages = ValidateSaveObservation(fullEntity).ToList();
            // The null-conditional lets a null request fall through to the same null-field message
            // rather than failing on dereference.
            var entity = fullEntity?.WorkActivities;
            if (entity is null)
            {
                errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "WorkActivities"));
            }
            else
            {
                errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, "Description"));
                errorMessages.AddRange(MetadataFormattedFieldLengthCheck(entity, "Cost_Code"));
                errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, "Category"));
                // The double-format check runs only when the field is set, so an omitted
                // Percent_Complete produces no message.
                errorMessages.AddRange(VerifyFieldIsSetThenRunCheck(entity, "Percent_Complete", MetadataFormattedDoubleFieldCheck));
                errorMessages.AddRange(VerifyFieldIsSetThenRunCheck(entity, "Production_Units_in_Place", MetadataFormattedDoubleFieldCheck));

                // Production units need a cost code to be measured against; for example, a set
                // Production_Units_in_Place with an empty Cost_Code adds one Invalid message.
                if (FieldIsSet(entity, "Production_Units_in_Place") && string.IsNullOrEmpty(entity.Cost_Code))
                {
                    errorMessages.Add(String.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Production_Units_in_Place"));
                }

                errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, "FR_WAP_UD_Txt"));
                errorMessages.AddRange(VerifyFieldIsSetThenRunCheck(entity, "FR_WAP_UD_Num", MetadataFormattedDoubleFieldCheck));

                // A set Wrk_Activity_Index means the row already exists, so the update rules
                // compare against stored values; otherwise the add rules apply.
                errorMessages.AddRange(
                    FieldIsSet(entity, "Wrk_Activity_Index") ? ValidateUpdate(entity, fullEntity?.Job) : ValidateAdd(entity, fullEntity?.Job)
                );
            }

            // Runs even when WorkActivities is null, and the responsible company's contact must
            // exist and be a company contact.
            errorMessages.AddRange(ValidateContactID(fullEntity?.ResponsibleCompany?.ABContact?.PrimaryKey, "ResponsibleCompany", _abContactServiceValidator.Value.ExistsAndIsCompanyContact));

            if (errorMessages.Any())
            {
                //format the error messages before throwing the service validation exception
                errorMessages = errorMessages.Select(p => p.ApplyCustomDescriptions(_customDescriptionService)).ToList();
                // Carries every collected message at once, so the caller sees all problems from a
                // single save.
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessages, TSResult.Error);
            }
        }

        /// <summary>
        /// Returns true only when a lookup ran and passed. Length errors, failed lookups, a blank
        /// Extra and an unchanged Extra all return false. For example, an update that keeps Extra
        /// "E1" returns false, so the cost code is rechecked only if it changed itself.
        /// </summary>
        private bool ValidateExtra(PJFRWorkActivities entity, string job, string existingValue, List<string> errorMessages)
        {
            var extraLenErrors = MetadataUnformattedFieldLengthCheck(entity, "Extra");
            if (extraLenErrors.Any())
            {
                errorMessages.AddRange(extraLenErrors);
                return false;
            }

            if (!string.IsNullOrWhiteSpace(entity.Extra) && entity.Extra != existingValue)
            {
                // The job's tracking-extras rule is checked first; a non-null string is itself the
                // error message.
                var tracesExtrasErrors = _extraValidator.Value.ValidateTrackingExtras(job);
                if (tracesExtrasErrors != null)
                {
                    errorMessages.Add(tracesExtrasErrors);
                    return false;
                }
                // Only then is the extra looked up within the job; any messages stop the chain
                // with false.
                var extraErrors = _extraValidator.Value.Exists(job, entity.Extra);
                if (extraErrors.Any())
                {
                    errorMessages.AddRange(extraErrors);
                    return false;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true only when the cost code was looked up and found. The lookup runs when the
        /// code changed or when the extra was just validated, because the code is looked up under
        /// entity.Extra.
        /// </summary>
        private bool ValidateCostCode(PJFRWorkActivities entity, string job, string existingValue, List<string> errorMessages, bool extraValidated)
        {
            var costCodeLenErrors = MetadataUnformattedFieldLengthCheck(entity, "Cost_Code");
            if (costCodeLenErrors.Any())
            {
                errorMessages.AddRange(costCodeLenErrors);
                return false;
            }

            if (!string.IsNullOrWhiteSpace(entity.Cost_Code) && (entity.Cost_Code != existingValue || extraValidated))
            {
                var costCodeErrors = _costCodeValidator.Value.Exists(job, entity.Extra, entity.Cost_Code);
                if (costCodeErrors.Any())
                {
                    errorMessages.AddRange(costCodeErrors);
                    return false;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Unlike the two checks above, a length error here does not stop the lookup. The category
        /// is checked against the job, extra and cost code together whenever it changed or either
        /// parent was just validated.
        /// </summary>
        private void ValidateCategory(PJFRWorkActivities entity, string job, string existingValue, List<string> errorMessages, bool costCodeOrExtraValidated)
        {
            var catLenErrors = MetadataUnformattedFieldLengthCheck(entity, "Category");
            if (catLenErrors.Any())
            {
                errorMessages.AddRange(catLenErrors);
            }

            if (!string.IsNullOrWhiteSpace(entity.Category) && (entity.Category != existingValue || costCodeOrExtraValidated))
            {
                // This validator returns a single message or null, not a collection.
                var catErrors = _categoryValidator.Value.ExistsWithCustomDescriptions(job, entity.Extra, entity.Cost_Code, entity.Category);
                if (catErrors != null)
                {
                    errorMessages.Add(catErrors);
                }
            }
        }

        /// <summary>
        /// Existing values are passed as null, so every non-blank Extra, Cost_Code and Category on
        /// a new row is looked up. Custom descriptions are applied here before the messages are
        /// returned.
        /// </summary>
        private IEnumerable<string> ValidateAdd(PJFRWorkActivities entity, string job)
        {
            List<string> errorMessages = new List<string>();

            var extraValidated = ValidateExtra(entity, job, null, errorMessages);
            var costCodeValidated = ValidateCostCode(entity, job, null, errorMessages, extraValidated);
            ValidateCategory(entity, job, null, errorMessages, extraValidated || costCodeValidated);


            return errorMessages.Select(s => s.ApplyCustomDescriptions(_customDescriptionService));
        }

        private IEnumerable<string> ValidateUpdate(PJFRWorkActivities entity, string job)
        {
            List<string> errorMessages = new List<string>();
            // Loads the stored row whose values the change checks and read-only checks below
            // compare against.
            var existingEntity = Exists(entity.PrimaryKey);

            // Compares against exactly 0.0, so for example 12.5 units with an empty Cost_Code adds
            // an Invalid message.
            if (!entity.Production_Units_in_Place.Equals(0.0) && string.IsNullOrEmpty(entity.Cost_Code))
            {
                errorMessages.Add(String.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Production_Units_in_Place"));                
            }

            var extraValidated = ValidateExtra(entity, job, existingEntity.Extra, errorMessages);
            var costCodeValidated = ValidateCostCode(entity, job, existingEntity.Cost_Code, errorMessages, extraValidated);
            ValidateCategory(entity, job, existingEntity.Category, errorMessages, extraValidated || costCodeValidated);

            // These system-maintained columns must match the stored row; DateTimeStamp has its own
            // comparison.
            errorMessages.AddRange(MetadataReadonlyFieldCheck(existingEntity, entity, "Operator_Stamp"));
            errorMessages.AddRange(ValidateDateTimeStamp(existingEntity, entity, "DateTimeStamp"));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(existingEntity, entity, "Row_ID"));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(existingEntity, entity, "Row_Version"));

            // The parent context of the field report decides whether the coding fields are locked.
            var frParentContext = _fieldReportParentContextRepository.Get(new PJFRFieldReportParentContextKey() { Field_Report_Index = entity.Field_Report_Index });

            // Once the field report is finalized, Extra, Cost_Code and Category must keep their
            // stored values; each one that differs adds its own message, so changing all three
            // gives three messages.
            if(frParentContext.Finalized)
            {
                if(entity.Extra != existingEntity.Extra)
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidWorkActivity));
                }
                if (entity.Cost_Code != existingEntity.Cost_Code)
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidWorkActivity));
                }
                if (entity.Category != existingEntity.Category)
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidWorkActivity));
                }
            }

            // Custom descriptions are not applied here; ValidateSave applies them to the whole
            // list before it throws.
            return errorMessages;
        }
    }
}
