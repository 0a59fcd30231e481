using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ;
using Sage.SUDA.dbo;

using Unity;

using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingCore.Extensions;

using System;
using System.Collections.Generic;
using System.Linq;


namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Reads change request detail rows. The two view queries are validated against their own
    /// pricing method before the repository is called.
    /// </summary>
    public class PJChangeRequestDetailSQLService : IPJChangeRequestDetailSQLService
    {
        private readonly IPJChangeRequestDetailSQLRepository _repository;
        private readonly IPJChangeRequestDetailSQLServiceValidator _validator;

        /// <summary>
        /// Dependencies are resolved once, when the service is built, rather than on each call.
        /// </summary>
        public PJChangeRequestDetailSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IPJChangeRequestDetailSQLRepository>();
            _validator = container.Resolve<IPJChangeRequestDetailSQLServiceValidator>();
        }

        /// <summary>
        /// Gets the change Requests detail in PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View given  Job, Change Request Number
        /// based on the Pricing Method selected.
        /// </summary>
        /// <param name="selectProperties">An object containing all the details required for the query.</param>
        /// <returns>
        /// The PJ Change Request Detail queried.
        /// </returns>
        public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList GetChangeRequestDetailLumpSumView(PJCRPriceCostEstimateListDTO selectProperties)
        {

            // The pricing method passed here decides which rules the validator applies. The time
            // and materials query passes its own method.
            IEnumerable<string> errors = _validator.ValidateRequest(selectProperties, PJDChangeRequestPricingMethod.LumpSum);

            // Materializes the errors once, so a lazy sequence is not run again by Any and by the
            // exception.
            IList<string> errorsList = errors as IList<string> ?? errors.ToList();

            if (errorsList.Any())
            {
                // All errors go into one exception, and the repository is never queried when
                // validation fails.
                throw (new ValidationException(string.Empty, string.Empty, errorsList));
            }

            return _repository.GetChangeRequestDetailLumpSumView(selectProperties);

        }


        /// <summary>
        /// Gets the change Requests detail in PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View given  Job, Change Request Number
        /// </summary>
        /// <param name="selectProperties">An object containing all the details required for the query.</param>
        /// <returns>
        /// The PJ Change Request Detail queried.
        /// </returns>
        public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList GetChangeRequestDetailTimeAndMaterialsView(PJCRPriceCostEstimateListDTO selectProperties)
        {
            // Same validation as the lump sum query, but checked against the time and materials
            // pricing method.
            IEnumerable<string> errors = _validator.ValidateRequest(selectProperties, PJDChangeRequestPricingMethod.TimeAndMaterial);

            IList<string> errorsList = errors as IList<string> ?? errors.ToList();

            if (errorsList.Any())
            {
                throw (new ValidationException(string.Empty, string.Empty, errorsList));
            }
            return _repository.GetChangeRequestDetailTimeAndMaterialsView(selectProperties);
        }

        /// <summary>
        /// Passes the search DTO straight to the repository without the validator. Only a null DTO
        /// is rejected here.
        /// </summary>
        public PJChangeRequestDetailReturnDTO GetChangeRequestDetailList(PJChangeRequestDetailSearchDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }
            return _repository.GetChangeRequestDetailList(dto).ToDTO();
        }



    }


}
