/*
 * Checks job cost category requests before the service layer uses them. ValidateGet gathers
 * messages for a blank Job or CostCode and returns them all. ValidateCheckCategory stops at the
 * first failure by throwing ValidationException. It moves from job to extra to cost code to
 * category, so each later lookup runs only after the earlier ones have passed. Repositories and
 * services are resolved from the Unity container at call time, and every field label in a thrown
 * message comes from GetCustomDescription.
 */
namespace VelreLor.AccountingServices.Validator
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Unity;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Extensions;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingServices.Interfaces.Services;
    using VelreLor.AccountingServices.Interfaces.Validator;
    using VelreLor.AccountingServices.Properties;
    using VelreLor.AccountingSQLRepositories;

    /// <summary>
    ///  Used to validate an input on JCM Category SQL Service layer.
    /// </summary>
    public class JCMCategorySqlServiceValidator : IJCMCategorySqlServiceValidator
    {
        /// <summary>
        /// Dependencies are resolved from this container per call rather than at construction; one
        /// ValidateCheckCategory call resolves up to five services from it.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of the <see cref="JCMCategorySqlServiceValidator"/> class.
        /// </summary>
        /// <param name="container">Container.</param>
        public JCMCategorySqlServiceValidator(IUnityContainer container)
        {
            _container = container;
        }

        /// <inheritdoc/>
        public IEnumerable<string> ValidateGet(JCMCategoryListForPJFDTO key)
        {
            // Both checks run independently, so a key with a blank Job and a blank CostCode yields
            // two messages; an empty list means the key passed.
            List<string> validationMessages = new List<string>();

            if (string.IsNullOrWhiteSpace(key.Job))
            {
                validationMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Job"));
            }

            if (string.IsNullOrWhiteSpace(key.CostCode))
            {
                validationMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "CostCode"));
            }

            return validationMessages;
        }

        /// <inheritdoc />
        public void ValidateCheckCategory(CheckCategoryDTO request)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Resolved once up front and shared by every label lookup below.
            ISQLCustomDescriptionService customDescriptionService = _container.Resolve<ISQLCustomDescriptionService>();

            // Only null or empty fails here; a whitespace-only job goes on to the existence lookup
            // below.
            if (string.IsNullOrEmpty(request.Job))
            {
                string jobCustomDesc = this.GetCustomDescription(628, customDescriptionService);
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.CustomDescFieldRequired, jobCustomDesc));
            }

            if (!_container.Resolve<IPJMJobSQLRepository>().CheckIfJobExist(request.Job))
            {
                string jobCustomDesc = this.GetCustomDescription(628, customDescriptionService);
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.CustomDescFieldInvalid, jobCustomDesc, request.Job));
            }

            // Extra is optional: when it is absent the job-level check alone stands, and when it
            // is present it must exist under this job.
            if (!string.IsNullOrEmpty(request.Extra))
            {
                var extra = new JCJobDTO { Job = request.Job, Extra = request.Extra };
                if (!_container.Resolve<IJCMExtraSQLRepository>().CheckIfJobExtraExists(extra))
                {
                    string extraCustomDesc = this.GetCustomDescription(15, customDescriptionService);
                    throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.CustomDescFieldInvalid, extraCustomDesc, request.Extra));
                }
            }

            if (string.IsNullOrEmpty(request.CostCode))
            {
                string costCodeCustomDesc = this.GetCustomDescription(18, customDescriptionService);
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.CustomDescFieldRequired, costCodeCustomDesc));
            }

            // Extra is passed exactly as supplied, including null or empty, so the cost code is
            // matched under that job and extra combination.
            var jobExtraCostCode = new JCJobDTO { Job = request.Job, Extra = request.Extra, CostCode = request.CostCode };
            if (!_container.Resolve<IJCMCostCodeSQLRepository>().CheckIfJobExtraCostCodeExists(jobExtraCostCode))
            {
                string costCodeCustomDesc = this.GetCustomDescription(18, customDescriptionService);
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.CustomDescFieldInvalid, costCodeCustomDesc, request.CostCode));
            }

            if (string.IsNullOrWhiteSpace(request.Category))
            {
                string categoryCustomDesc = this.GetCustomDescription(12, customDescriptionService);
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.CustomDescFieldRequired, categoryCustomDesc));
            }

            // The full standard category list is loaded and scanned; string.Equals is ordinal and
            // case-sensitive, so "abc" does not match a stored "ABC".
            var categories = _container.Resolve<IJCMStandardCategorySQLService>().GetList();
            bool isCategoryExists = System.Linq.Enumerable.Any<AccountingCore.BusinessEntity.JCMStandardCategoryForList>(categories, sc => sc.Category.Equals(request.Category));
            if (!isCategoryExists)
            {
                string categoryCustomDesc = this.GetCustomDescription(12, customDescriptionService);
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.CustomDescFieldInvalid, categoryCustomDesc, request.Category));
            }
        }

        /// <summary>
        /// Gets the custom description for given index.
        /// </summary>
        /// <param name="code">Custom description index.</param>
        /// <param name="customDescriptionService">Custom description service object.</param>
        /// <returns>Returns the custom description.</returns>
        private string GetCustomDescription(int code, ISQLCustomDescriptionService customDescriptionService)
        {
            // For code 18 this builds "[18I]", which is then passed through
            // ApplyCustomDescriptions with the given service to produce the label used in the
            // message.
            string customDescriptionCode = "[" + code + "I]";
            return customDescriptionCode.ApplyCustomDescriptions(customDescriptionService);
        }
    }
}
