using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.AB.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.IRepositories;
using VelreLor.Mobile.RolesProviderService;
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Models;
using System.Globalization;
using ValidationException = VelreLor.AccountingCore.Models.ValidationException;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>Provides methods for validating PJFRVisitorFull services for project observations</summary>
    public class PJFRVisitorFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRVisitor, PJFRVisitorKey, PJFRVisitorFull>, IPJFRVisitorFullServiceValidator
    {
        /// <summary>
        /// Held as Lazy so the field report validator is only resolved when a list request needs
        /// it.
        /// </summary>
        private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
        /// <summary>
        /// Held as Lazy; resolved only when a save checks contact IDs.
        /// </summary>
        private readonly Lazy<IABContactServiceValidator> _abContactServiceValidator;

        /// <summary>
        /// Constructor for the <see cref="PJFRVisitorFullServiceValidator"/> class.
        /// </summary>
        /// <param name="pjFRFieldReportRepository">repository class for PJ field reports</param>
        /// <param name="pjFRFieldReportParentContextRepository">repository class for PJ field report parents</param>
        /// <param name="rolesProviderService">>provides an abstraction over user security role access</param>
        /// <param name="masterSQLMetaDataService">provides functionality to access table and field metadata</param>
        /// <param name="pjFRVisitorRepository">respository class for visitors in PJ field reports</param>
        /// <param name="pjFRFieldReportFullServiceValidator">validator for field reports</param>
        /// <param name="abContactServiceValidator">validator for AB Contacts</param>
        public PJFRVisitorFullServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository,
            IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
            IRolesProviderService rolesProviderService,
            IMasterSQLMetaDataService masterSQLMetaDataService,
            IPJFRVisitorRepository pjFRVisitorRepository,
            Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator,
            Lazy<IABContactServiceValidator> abContactServiceValidator)
            : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, masterSQLMetaDataService, pjFRVisitorRepository, MasterSQLMetaDataService.MetaDataAlias.PJ_Visitor)
        {
            // A null Lazy wrapper is rejected here, so every later use of Value can assume the
            // wrapper exists.
            _pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
            _abContactServiceValidator = abContactServiceValidator ?? throw new ArgumentNullException(nameof(abContactServiceValidator));
        }


        /// <summary>
        /// Validates that a visitor in a field report exists
        /// </summary>
        /// <param name="key">PJFRVisitorKey instance with the visitor to validate</param>
        /// <param name="minimumCheck">validates at a minimum check that the observation and parent exist if true</param>
        /// <returns>Valid visitor instance</returns>
        /// <exception cref="ValidationException">See <see cref="PropertiesJournalProjectFieldReportValidatorBase{T}.Exists(T,string,Func{int},string,bool)"/></exception>
        public PJFRVisitor Exists(PJFRVisitorKey key, bool minimumCheck = false)
        {
            // The index name and getter let the shared Exists report which key field failed; the
            // message is the visitor-specific one.
            return Exists(
                key,
                nameof(key.Visitor_Index),
                () => key.Visitor_Index,
                ValidationMessages.InvalidVisitor,
                minimumCheck);
        }

        /// <summary>
        /// Validates that a PJFRVisitorFull service GET should execute successfully
        /// </summary>
        /// <param name="key">PJFRVisitorKey instance to validate</param>
        public void ValidateGet(PJFRVisitorKey key)
        {
            // The returned visitor is discarded; only the exception on a missing visitor or parent
            // matters for a GET.
            Exists(key);
        }


        /// <summary>
        /// Validates that a PJFRVisitorFull service GETLIST should execute successfully
        /// </summary>
        /// <param name="observationListDTO">PJFObservationListDTO instance to validate</param>
        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            // Checked first so the sort field and report index are never read from a null request.
            if (observationListDTO == null)
            {
                // Empty code and field arguments mark this as a request-level failure rather than
                // one tied to a field.
                throw new ValidationException(String.Empty, String.Empty,
                    String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFObservationListDTO)));
            }
            // The sort field must name a visitor property, ignoring case, before the list is
            // queried.
            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);
            // The report is checked through the field report validator instead of the base class,
            // so that validator's own rules apply to the parent.
            this._pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
        }

        /// <summary>
        /// Validates that a PJFRVisitorFull service REMOVE should execute successfully
        /// </summary>
        /// <param name="observationDeleteDTO">PJFObservationDeleteDTO instance to validate</param>
        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // The lambda builds the key from the index it is given, so the base method decides
            // which index is looked up.
            ValidateRemoveObservation<PJFRVisitor>(index => Exists(new PJFRVisitorKey { Visitor_Index = index }),
                visitor => visitor.Field_Report_Index,
                observationDeleteDTO);
        }

        /// <summary>
        /// Validates that a observation and visitor can be saved
        /// </summary>
        /// <param name="fullEntity">Entity to be saved</param>
        public override void ValidateSave(PJFRVisitorFull fullEntity)
        {
            // Messages are gathered rather than thrown one by one, so a single failed save reports
            // every problem together.
            var validationMessages = ValidateSaveObservation(fullEntity).ToList();

            // A null full entity also lands here through the null-conditional, so it is reported
            // as a missing visitor instead of throwing a null reference.
            if (fullEntity?.Visitor is null)
            {
                validationMessages.Add(String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFRVisitorFull.Visitor)));
            }
            else
            {
                PJFRVisitor entity = fullEntity?.Visitor;

                // Free-text fields are checked only against the column lengths from metadata.
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRVisitor.Arrival_Time)));
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRVisitor.Departure_Time)));
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRVisitor.Visitor_Names)));
                validationMessages.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFRVisitor.FR_VST_UD_Txt)));
                // The numeric field is checked only when set, so leaving it out is allowed.
                validationMessages.AddRange(VerifyFieldIsSetThenRunCheck(entity, nameof(PJFRVisitor.FR_VST_UD_Num), MetadataFormattedDoubleFieldCheck));
                // A set visitor index means this save updates an existing row, so that row must
                // exist and its fixed fields must stay the same.
                if (FieldIsSet(entity, nameof(PJFRVisitor.Visitor_Index)))
                {
                    validationMessages.AddRange(ValidateUpdate(entity, out _));
                }
            }
            // Each contact is optional; a null key at any level of the chain goes to
            // ValidateContactID as null.
            validationMessages.AddRange(ValidateContactID(fullEntity?.InternalFollowUpContact?.ABContact?.PrimaryKey, nameof(PJFRVisitorFull.InternalFollowUpContact), _abContactServiceValidator.Value.ExistsAndIsPersonContact));
            validationMessages.AddRange(ValidateContactID(fullEntity?.PersonVisited?.ABContact?.PrimaryKey, nameof(PJFRVisitorFull.PersonVisited), _abContactServiceValidator.Value.ExistsAndIsPersonContact));
            // The visiting company must be a company contact, while the other two must be person
            // contacts.
            validationMessages.AddRange(ValidateContactID(fullEntity?.VisitingCompany?.ABContact?.PrimaryKey, nameof(PJFRVisitorFull.VisitingCompany), _abContactServiceValidator.Value.ExistsAndIsCompanyContact));

            if (validationMessages.Any())
            {
                // All collected messages go out in one exception.
                throw new ServiceValidationException(String.Empty, String.Empty, validationMessages, 7);
            }
        }

        /// <summary>
        /// The stored row is returned through dbEntity for callers that need its values; here the
        /// only caller discards it.
        /// </summary>
        private IEnumerable<string> ValidateUpdate(PJFRVisitor entity, out PJFRVisitor dbEntity)
        {
            var validationMessages = new List<string>();

            // Throws when the row is missing, so the read-only checks below always compare against
            // a loaded row.
            dbEntity = Exists(entity.PrimaryKey);

            validationMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRVisitor.Field_Report_Index)));
            validationMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRVisitor.Operator_Stamp)));
            // Checked apart from the other read-only fields so the stored timestamp can act as a
            // concurrency check.
            validationMessages.AddRange(ValidateDateTimeStamp(dbEntity, entity, nameof(PJFRVisitor.DateTimeStamp)));
            validationMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRVisitor.Row_ID)));
            validationMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRVisitor.Row_Version)));
            return validationMessages;
        }
    }
}
