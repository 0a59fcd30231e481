/*
 * Serves contract-item queries: listing the active items of a contract, checking whether a
 * contract item exists, and fetching one item to prefill a form. Each method runs the injected
 * validator first, then reads through repositories. The listing returns an empty sequence instead
 * of items when a job's billing method maps to standard billing or the contract does not use PJ
 * change management. It checks the requested job before the query and the job of the first
 * returned item after it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Services.CN.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Services.CN.Validator;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services.CN.BusinessProcess
{
    public class CNCContractItemSQLService : ICNCContractItemSQLService
    {
        private readonly ICNCContractItemSQLRepository _repository;
        /// <summary>
        /// Despite its name, this field holds the job repository, used here only to read job
        /// settings.
        /// </summary>
        private readonly IJCMJobSQLRepository _settingsRepository;
        private readonly ICNCContractItemSQLServiceValidator _validator;
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;
        private readonly ICNCContractSQLRepository _contractRepository;
        

        public CNCContractItemSQLService(ICNCContractItemSQLRepository cncContractItemSQLRepository,
            IJCMJobSQLRepository jcmJobSQLRepository,
            ICNCContractItemSQLServiceValidator cncContractItemSQLServiceValidator,
            ISQLCustomDescriptionService sqlCustomDescriptionService,
            ICNCContractSQLRepository cncContractSQLRepository)
        {
            _repository = cncContractItemSQLRepository;
            _settingsRepository = jcmJobSQLRepository;
            _validator = cncContractItemSQLServiceValidator;
            _sqlCustomDescriptionService = sqlCustomDescriptionService;
            _contractRepository = cncContractSQLRepository;
        }

        public IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> GetContractItems(CNGetContractItemListDTO request)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Contract validation returns a list of messages rather than throwing; all of them are
            // joined with CRLF into one ArgumentException.
            var validate = _validator.ValidateContract(request.Contract);
            if (validate.Any())
            {
                throw new ArgumentException(string.Join("\r\n", validate));
            }

            _validator.ValidateJob(request.JCJob);

            // When the request names a job, its billing method is checked before any contract
            // query. For example, a job whose method converts to the Standard constant yields no
            // items at all.
            if (!String.IsNullOrEmpty(request.JCJob))
            {
                JCM_MASTER__JOB_SETTINGS jobSettings = _settingsRepository.GetJobSettings(request.JCJob);
                var helper = new BillingMethodHelper();
                if (helper.StringToConstant(jobSettings.BillingMethod) == (int)BillingMethodTypes.Standard)
                {
                    return Enumerable.Empty<CNC_ACTIVE__CONTRACT_ITEM_Thin>();
                }
            }

            // Reading UsePJChangeManagement dereferences the contract returned by GetContract, so
            // the contract must exist for this line to pass.
            if(_contractRepository.GetContract(request.Contract).UsePJChangeManagement == false)
            {
                return Enumerable.Empty<CNC_ACTIVE__CONTRACT_ITEM_Thin>();
            }

                var x = _repository.GetContractItems(request);

            // Only the first returned item's job is checked; an empty job, missing settings, or
            // standard billing on that job empties the whole result.
            if (x != null && x.Count() > 0)
            {
                string job = x.First().Job;
                if (String.IsNullOrEmpty(job))
                { 
                    return Enumerable.Empty<CNC_ACTIVE__CONTRACT_ITEM_Thin>();
                }
                else
                {
                    JCM_MASTER__JOB_SETTINGS jobSettings = _settingsRepository.GetJobSettings(job);

                    if (jobSettings == null)
                    {
                        return Enumerable.Empty<CNC_ACTIVE__CONTRACT_ITEM_Thin>();
                    }

                    var helper = new BillingMethodHelper();
                    if (helper.StringToConstant(jobSettings.BillingMethod) == (int)BillingMethodTypes.Standard)
                    {
                        return Enumerable.Empty<CNC_ACTIVE__CONTRACT_ITEM_Thin>();
                    }
                }
            }
            // When the repository returns null or no rows, that value is returned unchanged.
            return x;
        }

        /// <summary>
        /// Checks whether the Contract Item already exists or not.
        /// </summary>
        /// <param name="request">Request contract item object containing contract and contract item</param>
        /// <returns>Whether the Contract Item already exists or not and with custom message</returns>
        public CheckContractItemOutputDTO CheckExisting(CheckContractItemDTO request)
        {
            _validator.CheckExistingValidation(request);

            var result = new CheckContractItemOutputDTO();
            result.Exist = _repository.CheckExisting(request);
            if (result.Exist)
            {
                // The message is built only when the item exists, so it stays unset otherwise.
                // Custom captions are substituted into the template first, then the contract and
                // item codes fill its placeholders in the current culture.
                result.Message = String.Format(
                    CultureInfo.CurrentCulture,
                    ELNETIA300.AccountingServices.Properties.ValidationMessages.ContractItemAlreadyExist.ApplyCustomDescriptions(_sqlCustomDescriptionService),
                    request.Contract,
                    request.ContractItem
                    );
            }

            return result;
        }

        /// <summary>
        /// Get the single Contract Item for Pre fill.
        /// </summary>
        /// <param name="request">Request contract item object for prefill contract item</param>
        /// <returns>Return CNGetContractItemForPrefillReturnDTO for pre fill contract item</returns>

        public CNGetContractItemForPrefillReturnDTO GetContractItemForPrefill(CNGetContractItemForPrefillDTO request)
        {
            _validator.ValidateGetContractItemForPrefill(request);

            // The repository lookup takes the contract and job from the request; a null result
            // means nothing to prefill and the method returns null.
            var result = _repository.GetContractItemForPrefill(request.Contract, request.JCJob);
            if (result != null)
            {
                // Only four fields are copied across, with the entity's Job mapped to the DTO's
                // JCJob.
                return new CNGetContractItemForPrefillReturnDTO()
                           {
                               ContractItem = result.ContractItem,
                               JCJob = result.Job,
                               BillingType = result.BillingType,
                               UnitPrice = result.UnitPrice
                           };
            }

            return null;
        }

     
    }
}
