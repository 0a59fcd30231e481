/*
 * Answers category questions for a job, extra and cost code. GetList validates the request and
 * returns the thin category records for that combination, joining any validator messages into one
 * ArgumentException. CheckIsOnJobExtraCostCode asks the repository whether the category exists
 * there. When it does not, the method builds a message whose field labels come from custom
 * descriptions.
 */
using VelreLor.AccountingSQLRepositories;
using Sage.SUDA.dbo;
using Unity;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Services
{
    public class JCMCategorySQLService : Interfaces.Services.IJCMCategorySQLService
    {
        private readonly IJCMCategorySQLRepository _repository;
        private readonly IJCMCategorySqlServiceValidator _jcmCategorySQLServiceValidator;
        private readonly ISQLCustomDescriptionService _customDescriptionService;

        public JCMCategorySQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IJCMCategorySQLRepository>();
            _jcmCategorySQLServiceValidator = container.Resolve<IJCMCategorySqlServiceValidator>();
            _customDescriptionService = container.Resolve<ISQLCustomDescriptionService>();
        }

        public IEnumerable<JCM_MASTER__CATEGORY_Thin> GetList(JCMCategoryListForPJFDTO request)
        {
            var validationErrors = _jcmCategorySQLServiceValidator.ValidateGet(request);
            if (validationErrors.Any())
            {
                // Each validator message becomes one line of the exception text, joined with a
                // newline.
                throw new ArgumentException(string.Join("\n", validationErrors));
            }
            return _repository.GetListByJobIdExtraAndCostCode(
                request.Job, request.Extra, request.CostCode);
        }

        public CheckCategoryOutputDTO CheckIsOnJobExtraCostCode(CheckCategoryDTO request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            _jcmCategorySQLServiceValidator.ValidateCheckCategory(request);

            // The request fields are copied into a JCJobDTO because the repository check takes
            // that shape.
            var categoryExists = _repository.CheckIfJobExtraCostCodeCategoryExists(
                new JCJobDTO
                {
                    Category = request.Category,
                    CostCode = request.CostCode,
                    Extra = request.Extra,
                    Job = request.Job
                });

            // Message stays empty when the category exists, so callers can rely on Exist alone.
            return new CheckCategoryOutputDTO
            {
                Exist = categoryExists,
                Message = categoryExists ? string.Empty : GetCategoryNotSetUpMessage(request)
                   
            };
        }

        private string GetCategoryNotSetUpMessage(CheckCategoryDTO request)
        {            
            // Each label is looked up by a numeric code through GetCustomDescription rather than
            // written as fixed text.
            var labelCategory = GetCustomDescription(12);
            var labelJob = GetCustomDescription(628);
            var labelExtra = GetCustomDescription(15);
            var labelCostCode = GetCustomDescription(18);

            // With an extra present, the message names all four fields; an Extra of null or ""
            // falls through to the shorter job and cost code message.
            if (!String.IsNullOrEmpty(request.Extra))
            {
                return string.Format(CultureInfo.CurrentCulture,
                    Properties.ValidationMessages.CategoryDoesNotExistForJobExtraCostCode,
                    labelCategory, request.Category, labelJob, request.Job, labelExtra, request.Extra, labelCostCode,
                    request.CostCode);
            }

            return string.Format(CultureInfo.CurrentCulture,
                Properties.ValidationMessages.CategoryDoesNotExistForJobCostCode, labelCategory, request.Category,
                labelJob, request.Job, labelCostCode, request.CostCode);
        }

        private string GetCustomDescription(int code)
        {
            // The code is wrapped as a token, so 12 becomes "[12I]", which ApplyCustomDescriptions
            // then expands through the custom description service.
            return $"[{code}I]".ApplyCustomDescriptions(_customDescriptionService);
        }
    }
}
