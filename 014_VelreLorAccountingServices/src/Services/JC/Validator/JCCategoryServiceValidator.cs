namespace VelreLor.AccountingServices.Services.JC.Validator
{
    using Accounting.Domain;
    using AccountingCore.Entities;
    using AccountingCore.Extensions;
    using AccountingCore.Interfaces;
    using AccountingCore.Interfaces.ServiceInterfaces;
    using AccountingCore.Models;
    using AccountingServices.Properties;
    using Interfaces.Service.JC;
    using Interfaces.Service.JC.MetaData;
    using Interfaces.Service.JC.Validator;
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// A class which contains validation for the JCCategory service layer.
    /// </summary>
    public class JCCategoryServiceValidator : JCValidator<JCMCategory, JCMCategoryKey>, IJCCategoryServiceValidator
    {
        #region Fields
        private readonly IJCMCostCodeForExistenceCheckRepository _jcmCostCodeForExistenceCheckRepository;
        private readonly IJCMExtraForExistenceCheckRepository _jcmExtraForExistenceCheckRepository;
        private readonly IJCMJobForExistenceCheckRepository _jcmJobForExistenceCheckRepository;
        private readonly IJCMasterService _jcMasterService;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="JCCategoryServiceValidator" /> class.
        /// </summary>
        /// <param name="metadataService">The metadata service.</param>
        /// <param name="categoryRepository">The category repository.</param>
        /// <param name="extraForExistenceCheckRepository">The extra for existence check repository.</param>
        /// <param name="costCodeForExistenceCheckRepository">The cost code for existence check repository.</param>
        /// <param name="jobForExistenceCheckRepository">The job for existence check repository.</param>
        /// <param name="jcMasterService">The jc master service.</param>
        /// <exception cref="ArgumentNullException">
        /// extraForExistenceCheckRepository
        /// or
        /// costCodeForExistenceCheckRepository
        /// or
        /// jobForExistenceCheckRepository
        /// or
        /// jcMasterService
        /// </exception>
        public JCCategoryServiceValidator(IJCMCategoryMetaDataService metadataService, 
            IJCMCategoryRepository categoryRepository, IJCMExtraForExistenceCheckRepository extraForExistenceCheckRepository,
            IJCMCostCodeForExistenceCheckRepository costCodeForExistenceCheckRepository, 
            IJCMJobForExistenceCheckRepository jobForExistenceCheckRepository,
            IJCMasterService jcMasterService) : base(metadataService, categoryRepository)
        {
            // ErrorMessageList is created once and never filled by this class; callers get error
            // lists from the return values instead.
            ErrorMessageList = new List<string>();
            _jcmExtraForExistenceCheckRepository = extraForExistenceCheckRepository ?? throw new ArgumentNullException(nameof(extraForExistenceCheckRepository));
            _jcmCostCodeForExistenceCheckRepository = costCodeForExistenceCheckRepository ?? throw new ArgumentNullException(nameof(costCodeForExistenceCheckRepository));
            _jcmJobForExistenceCheckRepository = jobForExistenceCheckRepository ?? throw new ArgumentNullException(nameof(jobForExistenceCheckRepository));
            _jcMasterService = jcMasterService ?? throw new ArgumentNullException(nameof(jcMasterService));
        }
        #endregion

        #region IJCCategoryServiceValidator methods

        /// <summary>
        /// Gets the error message list.
        /// </summary>
        /// <value>
        /// The error message list.
        /// </value>
        public IEnumerable<string> ErrorMessageList { get; }

        /// <summary>
        /// Verifies whether a JC category exists in the database.
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra identifier</param>
        /// <param name="costcode">Cost code</param>
        /// <param name="category">Category</param>
        /// <returns>A list of error messages.</returns>
        public IEnumerable<string> Exists(string job, string extra, string costcode, string category)
        {
            var errorMessages = new List<string>();
            // Checks run in a fixed order and stop at the first failure, so at most one message is
            // returned; extra may be empty because it is optional in the key.
            if (string.IsNullOrEmpty(job))
            {
                errorMessages.Add(string.Format(
                                CultureInfo.CurrentCulture,
                                ValidationMessages.NullInvalid, "job"));
            }
            else if (string.IsNullOrEmpty(costcode))
            {
                errorMessages.Add(string.Format(
                                CultureInfo.CurrentCulture,
                                ValidationMessages.NullInvalid, "Cost_Code"));
            }
            else if (string.IsNullOrEmpty(category))

            {
                errorMessages.Add(string.Format(
                                CultureInfo.CurrentCulture,
                                ValidationMessages.NullInvalid, "Category"));
            }
            else if (_jcMasterService.CategoryUsage == JCCategoryUsage.notUsed)
            {
                errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.CategoriesNotUsedForCompanyNotCustom));
            }
            else if (!IsEntityInDatabase(new JCMCategoryKey
            {
                Job = job,
                Extra = extra,
                Cost_Code = costcode,
                Category = category,
            }))
            {
                errorMessages.Add(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.DoesNotExist, "Category"));
            }

            return errorMessages;
        }

        /// <summary>
        /// Validates the job.
        /// </summary>
        /// <param name="job">Job</param>
        public void ValidateJob(string job)
        {
            // Null is a programming error and throws ArgumentNullException, whereas an empty or
            // too long job fails the metadata rules below as a ValidationException.
            if (job == null)
            {
                throw new ArgumentNullException(nameof(job));
            }

            // This relies on the metadata dictionary having a "Job" entry; a missing key throws
            // KeyNotFoundException rather than returning false.
            if (!IsFieldValid("Job", job))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidKey, "JobID"));
            }

            if (!_jcmJobForExistenceCheckRepository.Exists(job))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, $"Job {job}"));
            }
        }

        /// <summary>
        /// Validates for save.
        /// </summary>
        /// <param name="key">Category model</param>
        public void ValidateForSave(JCMCategoryKey key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            // Job, extra and cost code must all be valid before the category is looked at, so
            // their errors are reported first.
            ValidateJobExtraCostCode(key.Job, key.Extra, key.Cost_Code);

            if (string.IsNullOrEmpty(key.Category))
            {
                throw new ValidationException(string.Format(
                                            CultureInfo.CurrentCulture,
                                            ValidationMessages.NullInvalid, "Category"));
            }

            // A save here means creating a category, so an existing key is rejected rather than
            // overwritten.
            if (IsEntityInDatabase(key))
            {
                throw new ValidationException(string.Format(
                                            CultureInfo.CurrentCulture,
                                            ValidationMessages.CategoryAlreadyExists, key.Category));
            }
        }

        /// <summary>
        /// Validates job, extra and cost code values
        /// </summary>
        /// <param name="job">job id</param>
        /// <param name="extra">extra is optional</param>
        /// <param name="costCode">cost code</param>
        public void ValidateJobExtraCostCode(string job, string extra, string costCode)
        {
            ValidateJob(job);

            // Extra is optional: it is checked against the job only when it has a value, and an
            // empty extra passes straight to the cost code check.
            if(!string.IsNullOrEmpty(extra) && !_jcmExtraForExistenceCheckRepository.Exists(job, extra))
            {
                // Code 5 is passed through unchanged to ServiceValidationException together with
                // the formatted message.
                throw new ServiceValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExistIn, $"Extra {extra}", $"Job {job}"), 5); //extra doesn't exist
            }

            if(costCode == null)
            {
                throw new ArgumentNullException(nameof(costCode));
            }

            // The cost code lookup includes extra even when it is null or empty, so a cost code is
            // only found under the same job and extra combination.
            if(!_jcmCostCodeForExistenceCheckRepository.Exists(job, extra, costCode))
            {
                throw new ServiceValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExistIn, $"Cost Code {costCode}", $"Job/Extra {job}/{extra}"), 5); // Cost code doesn't exist
            }
        }

        /// <summary>
        /// Verifies whether the category exists in the database. If custom descriptions are enabled, the return
        /// error message will replace the calling application's descriptions.
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra identifier</param>
        /// <param name="costcode">Cost code</param>
        /// <param name="category">Category</param>
        /// <returns>Message from Validation Service indicating whether the category exists in the database.</returns>
        public string ExistsWithCustomDescriptions(string job, string extra, string costcode, string category)
        {
            // Returns the first failing message, or null when the category exists, unlike Exists,
            // which returns a list.
            if (string.IsNullOrEmpty(job))
            {
                return string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "job");
            }

            if (string.IsNullOrEmpty(costcode))
            {
                return string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Cost_Code");
            }

            if (string.IsNullOrEmpty(category))
            {
                return string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Category");
            }

            if (_jcMasterService.CategoryUsage == JCCategoryUsage.notUsed)
            {
                return string.Format(CultureInfo.CurrentCulture, ValidationMessages.CategoriesNotUsedForCompany);
            }

            if (!IsEntityInDatabase(new JCMCategoryKey
            {
                Job = job,
                Extra = extra,
                Cost_Code = costcode,
                Category = category,
            }))
            {
                // A blank extra, including whitespace only, selects the message without an extra;
                // the lookup above still used the raw extra value.
                if (string.IsNullOrWhiteSpace(extra))
                {
                    return string.Format(CultureInfo.CurrentCulture, ValidationMessages.CategoryNotValid, category, job, costcode);
                }

                return string.Format(CultureInfo.CurrentCulture, ValidationMessages.CategoryExtraNotValid, category, job, extra, costcode);
            }

            return null;
        }
        #endregion
    }
}
