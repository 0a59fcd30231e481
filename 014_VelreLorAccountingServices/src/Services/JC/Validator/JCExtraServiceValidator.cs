namespace VelreLor.AccountingServices.Services.JC.Validator
{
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
    /// A class which contains validation for the JC Extra service layer.
    /// </summary>
    public class JCExtraServiceValidator : JCValidator<JCMExtra, JCMExtraKey>, IJCExtraServiceValidator
    {
        #region Fields

        private readonly IJCJobThinRepository _jobThinRepository;
        private readonly IJCMJobForExistenceCheckRepository _jobForExistenceCheckRepository;
        private readonly IJCMasterService _jcMasterService;
        private readonly ISQLCustomDescriptionService _customDescriptionService;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="JCExtraServiceValidator" /> class.
        /// </summary>
        /// <param name="metaDataService">The meta data service.</param>
        /// <param name="extraRepository">The extra repository.</param>
        /// <param name="jobThinRepository">The job thin repository.</param>
        /// <param name="jobForExistenceCheckRepository">The job for existence check repository.</param>
        /// <param name="jcMasterService">JC master service.</param>
        /// <param name="customDescriptionService">Custom description service.</param>
        /// <exception cref="ArgumentNullException">jobThinRepository</exception>
        public JCExtraServiceValidator(IJCMExtraMetaDataService metaDataService, IJCMExtraRepository extraRepository,
            IJCJobThinRepository jobThinRepository, IJCMJobForExistenceCheckRepository jobForExistenceCheckRepository,
            IJCMasterService jcMasterService, ISQLCustomDescriptionService customDescriptionService) : base(metaDataService, extraRepository)
        {
            // ErrorMessageList is created empty and never added to by this class.
            ErrorMessageList = new List<string>();
            _jobThinRepository = jobThinRepository ?? throw new ArgumentNullException(nameof(jobThinRepository));
            _jobForExistenceCheckRepository = jobForExistenceCheckRepository ?? throw new ArgumentNullException(nameof(jobForExistenceCheckRepository));
            _jcMasterService = jcMasterService ?? throw new ArgumentNullException(nameof(jcMasterService));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
        }

        #endregion Constructor

        #region IJCExtraServiceValidator methods

        /// <summary>
        /// Gets the error message list.
        /// </summary>
        /// <value>
        /// The error message list.
        /// </value>
        public IEnumerable<string> ErrorMessageList { get; }

        /// <summary>
        /// Verifies whether a JC extra exists in the database.
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra to check</param>
        /// <returns>A list of error messages.</returns>
        public IEnumerable<string> Exists(string job, string extra)
        {
            var errorMessages = new List<string>();
            if (string.IsNullOrEmpty(job))
            {
                errorMessages.Add(string.Format(
                                CultureInfo.CurrentCulture,
                                ValidationMessages.NullInvalid, "job"));
            }
            else if (string.IsNullOrEmpty(extra))
            {
                errorMessages.Add(string.Format(
                                CultureInfo.CurrentCulture,
                                ValidationMessages.NullInvalid, "Extra"));
            }
            else if (!IsEntityInDatabase(new JCMExtraKey { Job = job, Extra = extra }))
            {
                errorMessages.Add(string.Format(
                                CultureInfo.CurrentCulture,
                                ValidationMessages.DoesNotExist, "Extra"));
            }

            return errorMessages;
        }

        /// <summary>
        /// Validates the tracking extras.
        /// </summary>
        /// <param name="job">Job</param>
        /// <returns>Validation error messages</returns>
        public string ValidateTrackingExtras(string job)
        {// Here we do NOT want to use JCJob as it is a all in one inquiry
            // A null job, or a job the repository does not return, produces no message; only a job
            // found with extras not set to use fails.
            if (job != null)
            {
                JCJobThin jobEntity = _jobThinRepository.Get(new JCJobThinKey { Job = job }); // Optimized for performance where only the Extras field is needed
                // Any Extras value other than the use option, including not set, counts as not
                // tracking extras.
                if (jobEntity != null && jobEntity.Extras != (int)JCJobSpecUseOption.use)
                {
                    return string.Format(CultureInfo.CurrentCulture,
                            ValidationMessages.JobNotTrackingExtras, job);
                }
            }

            return null;
        }

        /// <summary>
        /// Validates the save.
        /// </summary>
        /// <param name="key">Business entity key</param>
        public void ValidateSave(JCMExtraKey key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            // The job is checked before the company setting, so an invalid job is reported even
            // when extras are not tracked.
            if (!_jobForExistenceCheckRepository.Exists(key.Job))
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.JobNotValid, key.Job));
            }

            if (!_jcMasterService.TrackingExtrasEnabled)
            {
                // Custom descriptions are applied to the message template before formatting, so
                // replaced terms appear in the final text.
                throw new ValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NotTrackingExtras.ApplyCustomDescriptions(_customDescriptionService), key.Job, key.Extra));
            }
        }

        #endregion IJCExtraServiceValidator methods
    }
}
