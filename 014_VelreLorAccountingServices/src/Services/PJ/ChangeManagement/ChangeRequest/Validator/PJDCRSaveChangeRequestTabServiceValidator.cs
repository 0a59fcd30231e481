/*
 * Validates a change request saved from the change request tab, checking it against an existing
 * record. The index must resolve to a stored change request, and the number is rechecked for
 * duplicates only when it differs from the stored one. Validate runs the checks in a fixed order,
 * and ReportValidationError throws a ValidationException, so the first failing check ends the run.
 * Job checks read the PJ job and JC job settings, contact checks require GUID ids that the contact
 * service can find, and metadata checks use MetadataDict and IsFieldValid from the PJCRValidator
 * base.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Services.EQ.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.AB;
using VelreLor.AccountingServices.Services.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator
{


    public class PJDCRSaveChangeRequestTabServiceValidator : PJCRValidator<PJChangeRequest, PJChangeRequestKey>, IPJDCRSaveChangeRequestTabServiceValidator, IValidator<PJDBaseChangeRequestDTO>
    {
        private readonly IPJJobFullService _pjJobFullService;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IPJChangeRequestSQLService _pjChangeRequestSQLService;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IJCMJobSQLService _jcmJobSQLService;
        private readonly IABContactService _abContactService;

        public PJDCRSaveChangeRequestTabServiceValidator(IPJJobFullService pjJobFullService,
            ICustomDescriptionService customDescriptionService,
            IPJChangeRequestSQLService pjChangeRequestSQLService,
            IJCMJobSQLService jcmJobSQLService,
            IABContactService abContactService,
            Interfaces.Service.PJ.MetaData.IPJChangeRequestMetaDataService pjChangeRequestMetadataService,
            IPJChangeRequestRepository pjChangeRequestRepository) :
            base(pjChangeRequestMetadataService, pjChangeRequestRepository)
        {
            _pjJobFullService = pjJobFullService;
            _customDescriptionService = customDescriptionService;
            _pjChangeRequestSQLService = pjChangeRequestSQLService;
            _jcmJobSQLService = jcmJobSQLService;
            _abContactService = abContactService;
            _pjChangeRequestRepository = pjChangeRequestRepository;
        }

        public void Validate(PJDBaseChangeRequestDTO dto)
        {
            // A null dto stops the run here with NullInvalid, so later steps can read its
            // properties.
            ValidateDto(dto);
            // Status runs first, so an approved status with no linked change order fails before
            // the index checks. The repository lookup there first confirms the index resolves to
            // a record.
            ValidateChangeRequestStatus(dto);
            ValidateSource(dto);
            ValidateChangeRequestJobNumber(dto);
            ValidateMetaData(dto);
            ValidateContacts(dto);
            // The index must be valid and stored before the number check below, which reads the
            // stored record by that index and uses its Number.
            ValidateChangeRequestIndex(dto);
            ValidateChangeRequestNumber(dto);
        }

        /// <summary>
        /// For the call in Validate, T is PJDBaseChangeRequestDTO, so the message names that type.
        /// </summary>
        private void ValidateDto<T>(T dto)
        {
            if (dto == null)
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, typeof(T).Name);
            }
        }

        /// <summary>
        /// Checks Status against the fixed list with exact, case-sensitive matching, so a null
        /// status fails. For the three approved statuses it then requires a stored record with a
        /// nonzero Change_Order_Index. Unlike the base save validator, no role is checked here.
        /// </summary>
        private void ValidateChangeRequestStatus(PJDBaseChangeRequestDTO changeRequest)
        {
            if (!new[] { "Not issued", "Potential", "Submitted", "Verbal okay", "Approved", "Apprvd./Not released", "Approved/Released", "Denied", "Voided" }.Contains(changeRequest.Status))
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.ChangeRequestStatusInvalid, changeRequest.Status);
            }
            if (new[] { "Approved", "Apprvd./Not released", "Approved/Released" }.Contains(changeRequest.Status))
            {
                ValidateChangeRequestIndexExistInDatabase(changeRequest);
                var pjChangeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = changeRequest.ChangeRequestIndex });

                // The existence check above throws ChangeRequestNotFound for a missing index, so
                // Get returns a record here.
                if (pjChangeRequest.Change_Order_Index == 0)
                {
                    ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.ChangeRequestNoCOLinked, changeRequest.ChangeRequestIndex, changeRequest.Status);
                }

            }
        }

        /// <summary>
        /// Runs the base rule IsIndexValid first, then the database lookup, so a malformed index
        /// fails with ChangeRequestIndexInvalid rather than ChangeRequestNotFound.
        /// </summary>
        private void ValidateChangeRequestIndex(PJDBaseChangeRequestDTO changeRequest)
        {
            ValidateChangeRequestIndexValid(changeRequest);
            ValidateChangeRequestIndexExistInDatabase(changeRequest);
        }

        /// <summary>
        /// IsEntityInDatabase comes from the base class and receives a key holding only the index.
        /// </summary>
        private void ValidateChangeRequestIndexExistInDatabase(PJDBaseChangeRequestDTO changeRequest)
        {
            if (!IsEntityInDatabase(new PJChangeRequestKey { Change_Request_Index = changeRequest.ChangeRequestIndex }))
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.ChangeRequestNotFound, changeRequest.ChangeRequestIndex);
            }
        }

        private void ValidateChangeRequestIndexValid(PJDBaseChangeRequestDTO changeRequest)
        {
            if (!IsIndexValid(nameof(PJChangeRequest.Change_Request_Index), changeRequest.ChangeRequestIndex))
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.ChangeRequestIndexInvalid, changeRequest.ChangeRequestIndex);
            }
        }



        /// <summary>
        /// Order matters: the job number must be non-empty before the PJ job is read, and the PJ
        /// job must exist before its DualJob flag is read; the JC settings are checked last.
        /// </summary>
        private void ValidateChangeRequestJobNumber(PJDBaseChangeRequestDTO changeRequest)
        {
            ValidateChangeRequestJobValid(changeRequest);
            // Returns the job only when it exists, because a missing job throws inside the call.
            var pjJob = ValidateChangeRequestJobExistInDatabase(changeRequest);
            ValidateChangeRequestJobIsADualJob(pjJob);
            ValidateChangeRequestJobUsesPJChangeManagementMethod(changeRequest);
        }

        private void ValidateChangeRequestJobUsesPJChangeManagementMethod(PJDBaseChangeRequestDTO changeRequest)
        {
            var jcJobSettings = GetJCJobSettings(changeRequest);
            if (!IsJobUsesPJChangeManagementMethod(jcJobSettings))
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.JobUsesJCChangeManagement, changeRequest.JobNumber);
            }
        }

        /// <summary>
        /// Null settings throw JCJobSettingsReadError, which takes no format arguments, so any
        /// value returned is non-null.
        /// </summary>
        private Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS GetJCJobSettings(PJDBaseChangeRequestDTO changeRequest)
        {
            var jcJobSettings = _jcmJobSQLService.GetJobSettings(changeRequest.JobNumber);
            if (jcJobSettings == null)
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.JCJobSettingsReadError);
            }
            return jcJobSettings;
        }

        /// <summary>
        /// The failure names pjJob.Job, the stored job, rather than the number from the request.
        /// </summary>
        private void ValidateChangeRequestJobIsADualJob(PJJob pjJob)
        {
            if (!pjJob.DualJob)
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.NotDualJob, pjJob.Job);
            }
        }

        private PJJob ValidateChangeRequestJobExistInDatabase(PJDBaseChangeRequestDTO changeRequest)
        {
            var pjJob = _pjJobFullService.GetPJJob(changeRequest.JobNumber);
            if (pjJob == null)
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.InvalidJob1, changeRequest.JobNumber);
            }

            return pjJob;
        }

        private void ValidateChangeRequestJobValid(PJDBaseChangeRequestDTO changeRequest)
        {
            if (string.IsNullOrEmpty(changeRequest.JobNumber))
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.InvalidJob1, changeRequest.JobNumber);
            }
        }

        /// <summary>
        /// Walks each public property by reflection, like the base save validator: a string
        /// property with metadata under its mapped entity name is checked by IsFieldValid. Status
        /// is skipped and left to ValidateChangeRequestStatus, and the first invalid field throws
        /// with the mapped name.
        /// </summary>
        private void ValidateMetaData(PJDBaseChangeRequestDTO changeRequest)
        {
            var statusPropertyName = new[] { nameof(PJDBaseChangeRequestDTO.Status) };
            foreach (var property in changeRequest.GetType().GetProperties())
            {
                var crDetailPropertyName = GetCRDetailPropertyName(property.Name);
                if (
                    MetadataDict.ContainsKey(crDetailPropertyName)
                    && property.PropertyType == typeof(string)
                    && !statusPropertyName.Contains(property.Name)
                    && !IsFieldValid(crDetailPropertyName, property.GetValue(changeRequest) as string))
                {
                    ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.InvalidGeneric, crDetailPropertyName);
                }
            }
        }

        /// <summary>
        /// nameof ties both sides to the DTO and entity properties; for example ChangeRequestNumber
        /// maps to Number, and any unmapped name is returned unchanged.
        /// </summary>
        private string GetCRDetailPropertyName(string dtoPropertyName)
        {
            var propertyNameMappings = new Dictionary<string, string>
            {
                { nameof(PJDBaseChangeRequestDTO.ScheduleImpact), nameof(PJChangeRequest.Schedule_Impact) },
                { nameof(PJDBaseChangeRequestDTO.SourceNumber), nameof(PJChangeRequest.Source_Type_Number) },
                { nameof(PJDBaseChangeRequestDTO.Source), nameof(PJChangeRequest.Source_Type) },
                { nameof(PJDBaseChangeRequestDTO.ChangeRequestNumber), nameof(PJChangeRequest.Number) },
                { nameof(PJDBaseChangeRequestDTO.JobNumber), nameof(PJChangeRequest.Job) }
            };
            if (propertyNameMappings.ContainsKey(dtoPropertyName))
            {
                return propertyNameMappings[dtoPropertyName];
            }
            return dtoPropertyName;
        }

        /// <summary>
        /// To, From and then each CC entry are checked in that order, so the first bad contact ends
        /// validation.
        /// </summary>
        private void ValidateContacts(PJDBaseChangeRequestDTO changeRequest)
        {
            ValidateToContact(changeRequest);
            ValidateFromContact(changeRequest);
            ValidateCCContacts(changeRequest);
        }

        /// <summary>
        /// A null list is skipped; null or empty entries inside it are skipped by ValidateContact.
        /// </summary>
        private void ValidateCCContacts(PJDBaseChangeRequestDTO changeRequest)
        {
            if(changeRequest.CCContacts != null)
            {
                foreach (string contact in changeRequest.CCContacts)
                {
                    ValidateContact(contact, VelreLor.AccountingServices.Properties.ValidationMessages.InvalidContact, nameof(PJDBaseChangeRequestDTO.CCContacts));
                }
            }
            
           
        }

        private void ValidateFromContact(PJDBaseChangeRequestDTO changeRequest)
        {
            ValidateContact(changeRequest.FromContact, VelreLor.AccountingServices.Properties.ValidationMessages.InvalidContact, nameof(PJDBaseChangeRequestDTO.FromContact));
        }

        private void ValidateToContact(PJDBaseChangeRequestDTO changeRequest)
        {
            ValidateContact(changeRequest.ToContact, VelreLor.AccountingServices.Properties.ValidationMessages.InvalidContact, nameof(PJDBaseChangeRequestDTO.ToContact));
        }

        /// <summary>
        /// Empty or null ids are allowed and skipped. A given id must parse as a GUID before the
        /// contact service is asked for it, so a malformed id fails on format without a lookup.
        /// </summary>
        private void ValidateContact(string contactId, string format, string arg)
        {
            if (!string.IsNullOrEmpty(contactId))
            {
                ValidateContactValid(contactId, format, arg);
                ValidateContactExistInDatabase(contactId);
            }
        }

        /// <summary>
        /// A null result from the contact service counts as not found.
        /// </summary>
        private void ValidateContactExistInDatabase(string contactId)
        {
            if(_abContactService.Get(contactId) == null)
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.ContactNotFound, contactId);
            }
        }

        /// <summary>
        /// The format receives the property name as its first argument and the id as its second;
        /// for example "abc" in ToContact fails with arguments ToContact and abc. Guid.TryParse
        /// accepts the usual GUID layouts, with or without hyphens and braces.
        /// </summary>
        private void ValidateContactValid(string contactId, string format, string arg)
        {
            Guid guid;
            if (!Guid.TryParse(contactId, out guid))
            {
                ReportValidationError(format, arg, contactId);
            }
        }

        /// <summary>
        /// Source must match one of the eight listed values exactly, including case; a null Source
        /// also fails.
        /// </summary>
        private void ValidateSource(PJDBaseChangeRequestDTO changeRequest)
        {
            if (!new[] { "None", "ASI", "Addendum", "Bulletin", "CCD", "Other", "RFI", "Transmittal" }.Contains(changeRequest.Source))
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.InvalidSource, changeRequest.Source);
            }
        }

        /// <summary>
        /// A null UsePJChangeManagement counts as false, so a job with no setting fails here,
        /// whereas the base save validator lets null pass.
        /// </summary>
        private bool IsJobUsesPJChangeManagementMethod(Sage.SUDA.dbo.JCM_MASTER__JOB_SETTINGS jcJobSettings)
        {
            if (jcJobSettings.UsePJChangeManagement.HasValue)
            {
                return jcJobSettings.UsePJChangeManagement.Value;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Skips an empty number and an unchanged one. Only a new or edited number is checked for
        /// duplicates within the job, so saving a request with its own number does not collide with
        /// itself.
        /// </summary>
        private void ValidateChangeRequestNumber(PJDBaseChangeRequestDTO changeRequest)
        {
            if (String.IsNullOrEmpty(changeRequest.ChangeRequestNumber) || !IsChangeRequestNumberChanged(changeRequest))
            {
                //Don't need to validate
                return;
            }
            if (_pjChangeRequestSQLService.CheckIfNumberExist(new PJChangeRequestExistingNumberDTO() { Job = changeRequest.JobNumber, ChangeRequestNumber = changeRequest.ChangeRequestNumber }).Exist)
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.CRNumberAlreadyExist, changeRequest.ChangeRequestNumber);
            }
        }

        /// <summary>
        /// Compares with ordinal, case-sensitive string inequality against the stored Number; for
        /// example "cr-1" against a stored "CR-1" counts as changed and triggers the duplicate
        /// lookup. Relies on ValidateChangeRequestIndex having already confirmed that the record
        /// exists.
        /// </summary>
        private bool IsChangeRequestNumberChanged(PJDBaseChangeRequestDTO changeRequest)
        {
            var pjChangeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = changeRequest.ChangeRequestIndex });
            return changeRequest.ChangeRequestNumber != pjChangeRequest.Number;
        }

        /// <summary>
        /// Always throws after formatting with the invariant culture and applying custom
        /// descriptions, so callers never continue past a reported error.
        /// </summary>
        private void ReportValidationError(string format, params object[] args)
        {
            throw new ValidationException(string.Format(CultureInfo.InvariantCulture, format, args).ApplyCustomDescriptions(_customDescriptionService));
        }
    }
}
