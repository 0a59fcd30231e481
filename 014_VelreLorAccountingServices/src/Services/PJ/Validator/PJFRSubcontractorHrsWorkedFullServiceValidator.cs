using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// PJFRSubcontractorHrsWorkedFullServiceValidator is a validator class that will validate PJFRSubcontractorHrsWorked service calls.
    /// </summary>
    public class PJFRSubcontractorHrsWorkedFullServiceValidator : PJFRValidatorBase<PJFRSubcontractorHrsWorked, PJFRSubcontractorHrsWorkedKey>, IPJFRSubcontractorHrsWorkedFullServiceValidator
    {
        /// <summary>
        /// Lazy defers building the subcontractor validator until ValidateSave first reads Value,
        /// so the constructor never resolves it.
        /// </summary>
        private readonly Lazy<IPJFRSubcontractorFullServiceValidator> _subcontractorFullServiceValidator;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRSubcontractorHrsWorkedFullServiceValidator"/> class.
        /// </summary>
        /// <param name="pjFRFieldReportRepository">The PJFRFieldReportRepository.</param>
        /// <param name="pjFRFieldReportParentContextRepository">The PJFRFieldReportParentContextRepository.</param>
        /// <param name="rolesProviderService">The roles provider service.</param>
        /// <param name="masterSQLMetaDataService">The MasterSQLMetaDataService.</param>
        /// <param name="pjFRSubcontractorHrsWorkedRepository">The pjFRSubcontractorHrsWorkedRepository.</param>
        /// <param name="subcontractorFullServiceValidator">The subcontractorFullServiceValidator</param>
        /// <exception cref="ArgumentNullException">pjFRFieldReportRepository</exception>
        /// <exception cref="ArgumentNullException">pjFRFieldReportParentContextRepository</exception>
        /// <exception cref="ArgumentNullException">rolesProviderService</exception>
        /// <exception cref="ArgumentNullException">masterSQLMetaDataService</exception>
        /// <exception cref="ArgumentNullException">pjFRSubcontractorHrsWorkedRepository</exception>
        /// <exception cref="ArgumentNullException">subcontractorFullServiceValidator</exception>
        public PJFRSubcontractorHrsWorkedFullServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository, IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository, IRolesProviderService rolesProviderService, IMasterSQLMetaDataService masterSQLMetaDataService, IPJFRSubcontractorHrsWorkedRepository pjFRSubcontractorHrsWorkedRepository, Lazy<IPJFRSubcontractorFullServiceValidator> subcontractorFullServiceValidator) : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, masterSQLMetaDataService, pjFRSubcontractorHrsWorkedRepository, MasterSQLMetaDataService.MetaDataAlias.PJ_SubcontractorHrsWorked)
        {
            // Only the Lazy wrapper is null-checked here; the validator inside it is not created
            // until ValidateSave reads Value.
            _subcontractorFullServiceValidator = subcontractorFullServiceValidator ?? throw new ArgumentNullException(nameof(subcontractorFullServiceValidator));
        }

        /// <summary>
        /// Exists checks if the record exists in the database.
        /// </summary>
        /// <param name="key">The Subcontractor Worked key.</param>
        /// <returns>the subHrsWrkd that is in the database</returns>
        /// <exception cref="ServiceValidationException"> if the record does not exist </exception>
        public PJFRSubcontractorHrsWorked Exists(PJFRSubcontractorHrsWorkedKey key)
        {
            if (key == null)
            {
                // Error code 3 marks a missing key, the same code ValidateSave uses for a missing
                // entity; 2 marks a bad index and 5 a record not found.
                throw new ServiceValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidKey, nameof(PJFRSubcontractorHrsWorked)), 3);
            }
            // The index is checked before any database lookup, so a malformed index never reaches
            // the repository.
            if (!IsIndexValid(nameof(key.Sub_Hrs_Wrkd_Index), key.Sub_Hrs_Wrkd_Index))
            {
                throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidSubcontractorHrsWorked), 2)
                {
                    ErrorInfo =
                    {
                        { "RecordKey", key }
                    }
                };
            }
            // The stored entity is returned so callers such as ValidateUpdate can compare against
            // saved values without reading the record again.
            if (!IsEntityInDatabase(key, out PJFRSubcontractorHrsWorked entity))
            {
                throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "Sub_Hrs_Wrkd_Index"), 5)
                {
                    ErrorInfo =
                    {
                        { "RecordKey", key }
                    }
                };
            }

            return entity;
        }

        /// <summary>
        /// Validates the existence of a subcontractorHrsWorkedIndex in the database.
        /// </summary>
        /// <param name="key">The subcontractorHrsWorkedIndex that is used to validate record.</param>
        /// <exception cref="ValidationException">if the record does not exist or there is an arguement validation</exception>
        public void ValidateGet(PJFRSubcontractorHrsWorkedKey key)
        {
            // Only the key's shape is checked here; nothing is read from the database, and
            // failures throw ValidationException rather than ServiceValidationException.
            if (key == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidKey, nameof(PJFRSubcontractorHrsWorked)));
            }

            if (!IsIndexValid(nameof(key.Sub_Hrs_Wrkd_Index), key.Sub_Hrs_Wrkd_Index))
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidSubcontractorHrsWorked));
            }
        }

        /// <summary>
        /// Validates that the subcontractor hours worked record to be removed exists.
        /// </summary>
        /// <param name="subcontractorHrsWorkedIndex">The index of the subcontractor hours worked record.</param>
        public void ValidateRemove(double subcontractorHrsWorkedIndex)
        {
            // A key is built from the bare index, so an invalid index fails with code 2 and a
            // missing record with code 5.
            Exists(new PJFRSubcontractorHrsWorkedKey { Sub_Hrs_Wrkd_Index = subcontractorHrsWorkedIndex });
        }

        /// <summary>
        /// Validates the information for the Save method using the PJFRSubcontractorHrsWorked object passed to it.
        /// </summary>
        /// <param name="entity">the PJFRSubcontractorHrsWorked object to be used in this call</param>
        /// <exception cref="ServiceValidationException">error are present</exception>
        public void ValidateSave(PJFRSubcontractorHrsWorked entity)
        {
            // checks if entity is null
            if (entity == null)
            {
                throw new ServiceValidationException(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFRSubcontractorHrsWorked)),
                    3);
            }

            // Errors are collected so the caller gets every problem at once; the only throw comes
            // at the end, with code 7.
            var errors = new List<string>();

            // The parent subcontractor must exist. Any exception from Exists becomes one entry in
            // the list, so the field checks below still run.
            try
            {
                _subcontractorFullServiceValidator.Value.Exists(new PJFRSubcontractorKey { Subcontractor_Index = entity.Subcontract_Index });
            }
            catch (Exception ex)
            {
                errors.Add(ex.Message);
            }

            // Head_Count and Hours_Worked are checked against metadata only when they are set; a
            // missing value adds no error.
            errors.AddRange(VerifyFieldIsSetThenRunCheck(entity, nameof(entity.Head_Count), MetadataFormattedDoubleFieldCheck));

            errors.AddRange(VerifyFieldIsSetThenRunCheck(entity, nameof(entity.Hours_Worked), MetadataFormattedDoubleFieldCheck));

            // The length of FR_Sub_Class is checked on every save, whether or not the record is
            // new.
            errors.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(entity.FR_Sub_Class)));

            // A set Sub_Hrs_Wrkd_Index means the record already exists and is updated; without it
            // the record is treated as an add.
            errors.AddRange(FieldIsSet(entity, nameof(entity.Sub_Hrs_Wrkd_Index)) ? ValidateUpdate(entity) : ValidateAdd(entity));

            if (errors.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errors, 7);
            }
        }

        private IEnumerable<string> ValidateAdd(PJFRSubcontractorHrsWorked entity)
        {
            var errors = new List<string>();

            // On add, a classification must come from the custom list; an unset classification is
            // allowed.
            if (FieldIsSet(entity, nameof(entity.FR_Sub_Class)))
            {
                errors.AddRange(MetadataIsInCustomListCheck(entity, nameof(entity.FR_Sub_Class)));
            }
            return errors;
        }

        private IEnumerable<string> ValidateUpdate(PJFRSubcontractorHrsWorked entity)
        {
            var errors = new List<string>();
            // Exists throws instead of returning errors, so updating a missing record ends
            // ValidateSave with code 5 and drops the errors gathered so far.
            var entityFromDatabase = Exists(entity.PrimaryKey);

            // On update, the value already stored is accepted even if it is no longer in the
            // custom list.
            if (FieldIsSet(entity, nameof(entity.FR_Sub_Class)))
            {
                errors.AddRange(MetadataIsInCustomListOrDatabaseEntityCheck(entityFromDatabase, entity, nameof(entity.FR_Sub_Class)));
            }

            return errors;
        }
    }
}
