using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.AB.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.Mobile.RolesProviderService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Validates field report requests for the full service, using the Field_Report_Full metadata
    /// alias for required-field and length checks. The same repository instance is passed to the
    /// base twice and kept here for reading the stored record during updates.
    /// </summary>
    public class PJFRFieldReportFullServiceValidator : PJFRValidatorBase<PJFRFieldReport, PJFRFieldReportKey>, IPJFRFieldReportFullServiceValidator
    {
        // Fields
        private readonly IABContactServiceValidator _contactServiceValidator;
        private readonly IPJJobRepository _pjJobRepository;
        private readonly IJCMJobRepository _jcJobRepository;
        private readonly IPJFRFieldReportRepository _fieldReportRepository;

        /// <summary>
        /// Create an instance of PJFRFieldReportFullServiceValidator
        /// </summary>
        /// <param name="fieldReportRepository">The repository use for PJFRFieldReport.</param>
        /// <param name="fieldReportParentContextRepository">The respository to retrieve the concurrency data for retrieved Field Reports.</param>
        /// <param name="rolesProviderService">The object used to get the security roles of the database.</param>
        /// <param name="metadataService">Used by base class to get metadata information.</param>
        /// <param name="contactServiceValidator">Validator for contact services.</param>
        /// <param name="pjJobRepository">The repository used for PJ jobs.</param>
        /// <param name="jcJobRepository">The repository used for JC jobs.</param>
        /// <exception cref="ArgumentNullException">Thrown when <paramref name="fieldReportRepository"/>, <paramref name="contactServiceValidator"/>, <paramref name="pjJobRepository"/>, or <paramref name="jcJobRepository"/> is <c>null</c>.</exception>
        public PJFRFieldReportFullServiceValidator(
            IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository fieldReportParentContextRepository,
            IRolesProviderService rolesProviderService,
            IMasterSQLMetaDataService metadataService,
            IABContactServiceValidator contactServiceValidator,
            IPJJobRepository pjJobRepository,
            IJCMJobRepository jcJobRepository)
            : base(fieldReportRepository, fieldReportParentContextRepository, rolesProviderService, metadataService, fieldReportRepository, MasterSQLMetaDataService.MetaDataAlias.Field_Report_Full)
        {
            // Each dependency is checked eagerly so a misconfigured container fails at
            // construction rather than on the first validation call.
            _contactServiceValidator = contactServiceValidator ?? throw new ArgumentNullException(nameof(contactServiceValidator));
            _pjJobRepository = pjJobRepository ?? throw new ArgumentNullException(nameof(pjJobRepository));
            _jcJobRepository = jcJobRepository ?? throw new ArgumentNullException(nameof(jcJobRepository));
            // The base also receives this repository, but this copy is what ValidateUpdate uses to
            // load the stored record for read-only and finalize comparisons.
            _fieldReportRepository = fieldReportRepository ?? throw new ArgumentNullException(nameof(fieldReportRepository));
        }

        /// <summary>
        /// Validates that all of the fields of the passed in object are valid.
        /// </summary>
        /// <param name="entity">PJFRFieldReportSave entity containing a PJFRFieldReport that is to be checked for validity when adding it to the database.</param>
        /// <exception cref="ServiceValidationException">Thrown when one or more validation checks fail.</exception>
        public void ValidateAdd(PJFRFieldReportSave entity)
        {
            // Errors are collected rather than thrown one at a time, so a caller sees every
            // problem in a single ServiceValidationException.
            List<string> validationErrors = new List<string>();
            if (entity is null)
            {
                validationErrors.Add(
                    string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        ValidationMessages.NullInvalid,
                        nameof(PJFRFieldReportSave)));
            }
            else
            {
                // A null FieldReport skips all field checks, but PreparedBy is still validated
                // below, so both problems can be reported together.
                if (entity.FieldReport == null)
                {
                    validationErrors.Add(
                        string.Format(
                            System.Globalization.CultureInfo.InvariantCulture,
                            ValidationMessages.NullInvalid,
                            nameof(entity.FieldReport)));
                }
                else
                {
                    // currentErrors holds the errors for one field group at a time; an empty list
                    // after the Job checks is what allows the repository lookups to run.
                    List<string> currentErrors = new List<string>();
                    // Job
                    currentErrors.AddRange(MetadataRequiredFieldCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Job))));
                    // If Job is missing or too long, the JC and PJ lookups below are skipped so a
                    // malformed key never reaches the repositories.
                    currentErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Job))));
                    if (currentErrors.Any())
                    {
                        validationErrors.AddRange(currentErrors);
                        currentErrors.Clear();
                    }
                    else
                    {
                        // A report may only be added against a JC job that exists and is not
                        // Closed; both cases produce the same InvalidJob message.
                        JCMJob jcJob = _jcJobRepository.Get(new JCMJobKey() { Job = entity.FieldReport.Job });
                        if (jcJob is null || jcJob.Status == JCMJob.StatusValue.Closed)
                        {
                            validationErrors.Add(
                                string.Format(
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    ValidationMessages.InvalidJob,
                                    entity.FieldReport.Job));
                        }

                        // The JC job must also have a linked PJ job, and that PJ job must be a
                        // dual job. This check runs even when the JC job is invalid, so both
                        // errors can appear.
                        PJJob pjJob = _pjJobRepository.GetByJcJob(entity.FieldReport.Job);
                        if (pjJob is null)
                        {
                            validationErrors.Add(
                                string.Format(
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    ValidationMessages.DoesNotExist,
                                    $"PJ Job for JC Job: {entity.FieldReport.Job}"));
                        }
                        else if (!pjJob.DualJob)
                        {
                            validationErrors.Add(
                                string.Format(
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    ValidationMessages.PJJobMustBeDualJob,
                                    $"{pjJob.JobIndex}"));
                        }
                    }

                    // Description
                    currentErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Description))));
                    // This check and the ones below have nothing else to gate, so clearing
                    // currentErrors just keeps each field's errors separate.
                    if (currentErrors.Any())
                    {
                        validationErrors.AddRange(currentErrors);
                        currentErrors.Clear();
                    }

                    // Date
                    currentErrors.AddRange(MetadataRequiredFieldCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Date))));
                    if (currentErrors.Any())
                    {
                        validationErrors.AddRange(currentErrors);
                        currentErrors.Clear();
                    }

                    // FR_Type
                    currentErrors.AddRange(MetadataRequiredFieldCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.FR_Type))));
                    currentErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.FR_Type))));
                    if (currentErrors.Any())
                    {
                        validationErrors.AddRange(currentErrors);
                        currentErrors.Clear();
                    }

                    // Number
                    currentErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Number))));
                    if (currentErrors.Any())
                    {
                        validationErrors.AddRange(currentErrors);
                        currentErrors.Clear();
                    }
                }

                // PreparedBy
                validationErrors.AddRange(ValidateContactID(entity.PreparedBy, nameof(entity.PreparedBy), _contactServiceValidator.ExistsAndIsPersonContact));
            }

            // Severity Error here, unlike the Critical used for null arguments in the other
            // methods, marks these as correctable input problems.
            if (validationErrors.Any())
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    validationErrors,
                    (int)ValidationException.Severity.Error);
            }
        }

        /// <summary>
        /// Validates that all of the fields of the passed in object are valid.
        /// </summary>
        /// <param name="key">PJFRFieldReportKey object containing PK of Field Report that is to be checked for validity when getting it from the database.</param>
        /// <exception cref="ServiceValidationException">Thrown when one or more validation checks fail.</exception>
        public void ValidateGet(PJFRFieldReportKey key)
        {
            // Get fails fast with a single exception instead of collecting errors, because nothing
            // else can be checked without a key.
            if (key is null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        ValidationMessages.NullInvalid,
                        nameof(key)),
                    (int)ValidationException.Severity.Critical);
            }

            // Only the index format is checked here; whether the record exists is left to the
            // caller.
            if (!IsIndexValid(nameof(key.Field_Report_Index), key.Field_Report_Index))
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        ValidationMessages.InvalidGeneric,
                        nameof(key.Field_Report_Index)),
                         (int)ValidationException.Severity.Major)
                {
                    // RecordKey is attached so callers can tell which key was rejected.
                    ErrorInfo = {
                        { "RecordKey", key }
                    }
                };
            }
        }

        /// <summary>
        /// Perform a last minute read of the passed in entity to ensure it exists and that it is in a state that can be removed from the database.
        /// </summary>
        /// <param name="entity">PJFRFieldReportFull entity containing a Field Report to be checked before removing it from the database.</param>
        public void ValidateRemove(PJFRFieldReportFull entity)
        {
            // Remove re-reads the record before checking concurrency, so a report deleted by
            // someone else fails the existence check first.
            if (entity is null)
            {
                throw new ServiceValidationException(
                    string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        ValidationMessages.NullInvalid,
                        nameof(PJFRFieldReportFull)),
                    (int)ValidationException.Severity.Critical);
            }

            if (entity.FieldReport is null)
            {
                throw new ServiceValidationException(
                    string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        ValidationMessages.NullInvalid,
                        nameof(entity.FieldReport)),
                    (int)ValidationException.Severity.Critical);
            }

            // The existence check runs before the concurrency check, so a missing record is
            // reported as missing rather than as stale.
            FieldReportExists(entity.FieldReport.PrimaryKey);
            // The context is built from the caller's copy. ValidateConcurrency compares its
            // DateTimeStamp with the stored one, and a mismatch means the record changed after it
            // was read.
            PJFRFieldReportParentContext providedContext = new PJFRFieldReportParentContext
            {
                Field_Report_Index = entity.FieldReport.Field_Report_Index,
                DateTimeStamp = entity.FieldReport.DateTimeStamp
            };
            ValidateConcurrency(providedContext);
        }

        /// <summary>
        /// Validates that all of the fields of the passed in object are valid..
        /// </summary>
        /// <param name="entity">PJFRFieldReportSave entity containing a PJFRFieldReport that is to be checked for validity when updating it in the database.</param>
        /// <exception cref="ServiceValidationException">Thrown when one or more validation checks fail.</exception>
        public void ValidateSave(PJFRFieldReportSave entity)
        {
            if (entity is null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                        string.Format(
                            System.Globalization.CultureInfo.InvariantCulture,
                            ValidationMessages.NullInvalid,
                            nameof(PJFRFieldReportSave)),
                         (int)ValidationException.Severity.Critical);
            }

            if (entity.FieldReport is null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                        string.Format(
                            System.Globalization.CultureInfo.InvariantCulture,
                            ValidationMessages.NullInvalid,
                            nameof(entity.FieldReport)),
                         (int)ValidationException.Severity.Critical);
            }


            // A report that has Start_Logging set must stay finalized; a save that clears
            // Finalized on such a report is rejected.
            if (entity.FieldReport.Start_Logging && !entity.FieldReport.Finalized)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                        ValidationMessages.FieldReportUnfinalize,
                        (int)ValidationException.Severity.Error);
            }
        }

        /// <summary>
        /// Validates that all of the fields of the passed in object are valid..
        /// </summary>
        /// <param name="entity">PJFRFieldReportSave entity containing a PJFRFieldReport that is to be checked for validity when updating it in the database.</param>
        /// <param name="dbEntity">PJFRFieldReport entity containing the values of the entity being updated that is already in the database.</param>
        /// <exception cref="ServiceValidationException">Thrown when one or more validation checks fail.</exception>
        public void ValidateUpdateForDPP(PJFRFieldReportSave entity, PJFRFieldReport dbEntity)
        {
            // A null dbEntity passes, because the null-conditional yields null and null is not
            // equal to true. Only a stored report that is already finalized blocks the update.
            if (dbEntity?.Finalized == true)
            {
                throw new ServiceValidationException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentCulture,
                        ValidationMessages.FieldReportAlreadyFinalized),
                        (int)ValidationException.Severity.Error);
            }
        }

        /// <summary>
        /// Validates that all of the fields of the passed in object are valid..
        /// </summary>
        /// <param name="entity">PJFRFieldReportSave entity containing a PJFRFieldReport that is to be checked for validity when updating it in the database.</param>
        /// <exception cref="ServiceValidationException">Thrown when one or more validation checks fail.</exception>
        public void ValidateUpdate(PJFRFieldReportSave entity)
        {
            if (entity is null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                        string.Format(
                            System.Globalization.CultureInfo.InvariantCulture,
                            ValidationMessages.NullInvalid,
                            nameof(PJFRFieldReportSave)),
                         (int)ValidationException.Severity.Critical);
            }

            if (entity.FieldReport is null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                        string.Format(
                            System.Globalization.CultureInfo.InvariantCulture,
                            ValidationMessages.NullInvalid,
                            nameof(entity.FieldReport)),
                         (int)ValidationException.Severity.Critical);
            }

            // The order matters: existence, then concurrency, then the database read. By the time
            // dbEntity is loaded, the record is known to exist and to be unchanged since the
            // caller read it.
            FieldReportExists(entity.FieldReport.PrimaryKey);

            PJFRFieldReportParentContext providedContext = new PJFRFieldReportParentContext
            {
                Field_Report_Index = entity.FieldReport.Field_Report_Index,
                DateTimeStamp = entity.FieldReport.DateTimeStamp
            };
            ValidateConcurrency(providedContext);

            PJFRFieldReport dbEntity = _fieldReportRepository.Get(entity.FieldReport.PrimaryKey);

            List<string> validationErrors = new List<string>();
            // Job
            validationErrors.AddRange(MetadataRequiredFieldCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Job))));
            // Job may not be changed on update; it is compared against the stored value.
            validationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Job))));
            validationErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Job))));

            // Finalizing an unfinalized report needs permission checked by
            // ValidateCanFinalizeFieldReports. Re-saving a report that is already finalized does
            // not repeat that check.
            if (entity.FieldReport.Finalized)
            {
                if (!dbEntity.Finalized)
                {
                    ValidateCanFinalizeFieldReports(entity.FieldReport.PrimaryKey);
                }
            }
            else if (dbEntity.Finalized)
            {
                // Unfinalizing throws at once as a ValidationException, so any errors already
                // collected for Job are not reported with it.
                throw new ValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    ValidationMessages.FieldReportUnfinalize));
            }

            // Description
            validationErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Description))));

            // Date
            validationErrors.AddRange(MetadataRequiredFieldCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Date))));

            // FR_Type
            validationErrors.AddRange(MetadataRequiredFieldCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.FR_Type))));
            validationErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.FR_Type))));

            //Number
            validationErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity.FieldReport, entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Number))));

            // PreparedBy
            validationErrors.AddRange(ValidateContactID(entity.PreparedBy, nameof(entity.PreparedBy), _contactServiceValidator.ExistsAndIsPersonContact));

            // The checks after the finalize block only run when no finalize rule threw, so these
            // collected errors never come together with a finalize failure.
            if (validationErrors.Any())
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    validationErrors,
                    (int)ValidationException.Severity.Error);
            }
        }

        /// <summary>
        /// Validates the <paramref name="take"/> and <paramref name="skip"/> parameters.
        /// </summary>
        /// <param name="take">The optional <c>take</c> parameter.</param>
        /// <param name="skip">The required <c>skip</c> parameter.</param>
        /// <exception cref="ServiceValidationException">Thrown when at least one parameter is invalid.</exception>
        public void ValidateGetList(int? take, int skip)
        {
            // Entire method uses manual checks that are NOT derived from metadata.
            string takeError = null;
            // A null take means no limit and is always accepted; only negative values are
            // rejected.
            if (take.HasValue && take.Value < 0)
            {
                takeError = string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.NegativeValueNotAllowed, nameof(take));
            }

            // When both values are negative, both messages go into one exception. Otherwise each
            // error is reported alone.
            if (skip < 0)
            {
                string skipError = string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.NegativeValueNotAllowed, nameof(skip));
                if (takeError is null)
                {
                    throw new ServiceValidationException(string.Empty, string.Empty, skipError, (int)ValidationException.Severity.Error);
                }
                else
                {
                    throw new ServiceValidationException(string.Empty, string.Empty, new[] { takeError, skipError }, (int)ValidationException.Severity.Error);
                }
            }

            if (takeError != null)
            {
                throw new ServiceValidationException(string.Empty, string.Empty, takeError, (int)ValidationException.Severity.Error);
            }
        }
    }
}
