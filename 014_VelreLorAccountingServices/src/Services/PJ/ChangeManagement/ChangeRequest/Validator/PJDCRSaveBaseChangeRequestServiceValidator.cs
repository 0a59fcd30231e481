/*
 * Validates a base change request before it is saved and stops at the first failure:
 * ReportValidationError throws a ValidationException, so each check runs only when all earlier
 * ones passed. ValidateSaveBaseChangeRequest drives the order: field metadata, job number and job
 * settings, a duplicate number lookup, fixed lists for pricing method, source and status, a
 * permission check for approved statuses, then contact lookups. Metadata checks rely on
 * MetadataDict and IsFieldValid from the PJCRValidator base, which is given the metadata service
 * and repository through the constructor.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;
using System.Linq;
using System.Globalization;
using VelreLor.AccountingCore.Models;
using System;
using System.Reflection;
using VelreLor.AccountingServices.Services.EQ.Validator;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.Mobile.RolesProviderService;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Services.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator
{
    public class PJDCRSaveBaseChangeRequestServiceValidator : PJCRValidator<PJChangeRequest, PJChangeRequestKey>, IPJDCRSaveBaseChangeRequestServiceValidator
    {
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IPJChangeRequestSQLService _pjChangeRequestSQLService;
        private readonly IJCMJobSQLService _jcmJobSQLService;
        private VelreLor.AccountingServices.Interfaces.Services.IPJMJobSQLService _pJMJobSQLService;
        private IRolesProviderService _rolesProviderService;
        private readonly IABContactRepository _aBContactRepository;
        public PJDCRSaveBaseChangeRequestServiceValidator(ICustomDescriptionService customDescriptionService,
            IJCMJobSQLService jCMJobSQLService,
            VelreLor.AccountingServices.Interfaces.Services.IPJMJobSQLService pJMJobSQLService,
            IPJChangeRequestRepository pJChangeRequestRepository,
            IRolesProviderService rolesProviderService,
            IPJChangeRequestSQLService pJChangeRequestSQLService,
            IABContactRepository aBContactRepository,
            Interfaces.Service.PJ.MetaData.IPJChangeRequestMetaDataService pJChangeRequestMetadataService) :
            base(pJChangeRequestMetadataService, pJChangeRequestRepository)
        {
            _customDescriptionService = customDescriptionService;
            _jcmJobSQLService = jCMJobSQLService;
            _pJMJobSQLService = pJMJobSQLService;
            _rolesProviderService = rolesProviderService;
            _pjChangeRequestSQLService = pJChangeRequestSQLService;
            _aBContactRepository = aBContactRepository;
        }

        public void ValidateSaveBaseChangeRequest(PJDBaseChangeRequestDTO request)
        {
            // A null request throws ArgumentNullException rather than a ValidationException,
            // before any lookup runs.
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            ValidateMetadata(request);

            // An empty job number throws here, so the settings lookups below never run with a null
            // or empty job.
            if (string.IsNullOrEmpty(request.JobNumber))
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.InvalidJob1, request.JobNumber);
            }
            var jcJobSettings = this._jcmJobSQLService.GetJobSettings(request.JobNumber);
            // A null UsePJChangeManagement is not an error here; only an explicit false rejects
            // the job.
            if (jcJobSettings.UsePJChangeManagement.HasValue)
            {
                if (!jcJobSettings.UsePJChangeManagement.Value)
                {
                    ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.JobUsesJCChangeManagement, request.JobNumber);
                }
            }
            // The PJ job settings are read by JobIndex while the JC settings above use JobNumber;
            // as before, a null DualJob passes and only false fails.
            var pjmJobSettings = this._pJMJobSQLService.GetJobSettings(request.JobIndex);
            if (pjmJobSettings.DualJob.HasValue)
            {
                if (!pjmJobSettings.DualJob.Value)
                {
                    ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.NotDualJob, request.JobNumber);
                }
            }
            // A number is optional; when given, it must not already exist for the job.
            if (!string.IsNullOrEmpty(request.ChangeRequestNumber))
            {
                ValidateChangeRequestNumber(request);
            }
            // Pricing method must be 0, 1 or 2; for example 3 fails with InvalidPricingMethod.
            if (!new[] { 1, 2, 0 }.Contains(request.PricingMethod))
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.InvalidPricingMethod, request.PricingMethod);
            }
            if (!new[] { "None", "ASI", "Addendum", "Bulletin", "CCD", "Other", "RFI", "Transmittal" }.Contains(request.Source))
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.InvalidSource, request.Source);
            }
            // Status is compared with exact, case-sensitive strings, so "approved" fails while
            // "Approved" passes, and a null status fails too.
            if (!new[] { "Not issued", "Potential", "Submitted", "Verbal okay", "Approved", "Apprvd./Not released", "Approved/Released", "Denied", "Voided" }.Contains(request.Status))
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.ChangeRequestStatusInvalid, request.Status);
            }
            else
            {
                // The approved statuses are matched by the display strings listed above.
                if (new[] { "Approved/Released", "Apprvd./Not released", "Approved" }.Contains(request.Status))
                {
                    // Approved statuses need this role; without it the save throws
                    // UnauthorizedAccessException instead of a ValidationException, naming the
                    // number and status with a non-breaking space in the text.
                    if (!_rolesProviderService.AuthorizeForCurrentUser("MP > Edit Approved Change Requests"))
                    {
                        throw new System.UnauthorizedAccessException($"You do not have permissions to update\u00A0Change Request {request.ChangeRequestNumber} since it is {request.Status}.");
                    }
                }
            }
            if (!String.IsNullOrEmpty(request.ToContact))
            {
                ValidateContacts(request.ToContact);
            }
            if (!String.IsNullOrEmpty(request.FromContact))
            {
                ValidateContacts(request.FromContact);

            }
            // Each CC entry is checked as given, including empty ones, whereas To and From are
            // checked only when non-empty.
            if (request.CCContacts != null)
            {
                foreach(string s in request.CCContacts)
                {
                    ValidateContacts(s);
                }

            }

        }

        /// <summary>
        /// Walks the DTO's public properties by reflection, maps each name to its entity name and
        /// checks string values against the metadata for that name. Properties without metadata and
        /// non-string properties are skipped, and Status is left to the fixed list in
        /// ValidateSaveBaseChangeRequest. The first invalid field throws with the mapped name, such
        /// as Job for JobNumber.
        /// </summary>
        private void ValidateMetadata(PJDBaseChangeRequestDTO changeRequest)
        {
            var statusPropertyName = new[] { "Status" };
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
        /// Renames five DTO properties to their entity names and passes any other name through
        /// unchanged, so SourceNumber becomes Source_Type_Number while a name missing from the
        /// table is looked up in MetadataDict as is.
        /// </summary>
        private string GetCRDetailPropertyName(string dtoPropertyName)
        {
            var propertyNameMappings = new Dictionary<string, string>
            {
                { "ScheduleImpact", "Schedule_Impact" },
                { "SourceNumber", "Source_Type_Number" },
                { "Source", "Source_Type" },
                { "ChangeRequestNumber", "Number" },
                { "JobNumber", "Job" }
            };
            if (propertyNameMappings.ContainsKey(dtoPropertyName))
            {
                return propertyNameMappings[dtoPropertyName];
            }
            return dtoPropertyName;
        }
        /// <summary>
        /// Fails whenever the job already has this number; the request's own stored number is not
        /// compared, so any match counts.
        /// </summary>
        private void ValidateChangeRequestNumber(PJDBaseChangeRequestDTO request)
        {
            if (_pjChangeRequestSQLService.CheckIfNumberExist(new PJChangeRequestExistingNumberDTO() { Job = request.JobNumber, ChangeRequestNumber = request.ChangeRequestNumber }).Exist)
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.CRNumberAlreadyExist, request.ChangeRequestNumber);
            }
        }
        /// <summary>
        /// Fails when the contact repository reports no contact with this id; the id is passed to
        /// the repository without a format check.
        /// </summary>
        private void ValidateContacts(string contact)
        {
            if (!_aBContactRepository.Exists(contact))
            {
                ReportValidationError(VelreLor.AccountingServices.Properties.ValidationMessages.ContactDoesNotExist, contact);
            }

        }

    

        /// <summary>
        /// Formats with the invariant culture, applies custom descriptions and always throws, which
        /// is why every check above ends the validation at its first failure.
        /// </summary>
        private void ReportValidationError(string format, params object[] args)
        {
            throw new ValidationException(string.Format(CultureInfo.InvariantCulture, format, args).ApplyCustomDescriptions(_customDescriptionService));
        }
    }
}
