/*
 * Validates price and cost estimate list requests for a change request detail view, collecting
 * messages instead of throwing. The change request index check is delegated to the change request
 * validator resolved from the Unity container. The sort field is checked against the column list
 * of whichever view the pricing method selects.
 */
namespace VelreLor.AccountingServices.Validator
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Unity;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingServices.Interfaces.Validator;
    using VelreLor.AccountingServices.Properties;
    using Sage.SUDA.dbo;

    /// <summary>
    ///  Used to validate parameter for PJ Change Request Detail SQLService.
    /// </summary>
    public class PJChangeRequestDetailSQLServiceValidator : IPJChangeRequestDetailSQLServiceValidator
    {
        private readonly IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJChangeRequestDetailSQLServiceValidator"/> class.
        /// </summary>
        /// <param name="container">Unity container.</param> 
        public PJChangeRequestDetailSQLServiceValidator(IUnityContainer container)
        {
            _container = container;
        }

        /// <inheritdoc />    
        public IEnumerable<string> ValidateRequest(PJCRPriceCostEstimateListDTO request, PJDChangeRequestPricingMethod viewToUse)
        {
            List<string> validationErrors = new List<string>();

            if (request == null)
            {
                validationErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJCRPriceCostEstimateListDTO"));
                // Returning early keeps the later checks from dereferencing a null request.
                return validationErrors;
            }

            // Only ValidationException and types derived from it are caught and turned into a
            // message; any other exception from the index check escapes to the caller.
            try
            {
                _container.Resolve<IPJChangeRequestSQLServiceValidator>().ValidateChangeRequestIndex(request.ChangeRequestIndex);
            }
            catch (ValidationException exception)
            {
                validationErrors.Add(exception.Message);
            }

            if (!string.IsNullOrEmpty(request.SortField))
            {
                // && binds tighter than ||, so this reads as (LumpSum and not a lump sum column)
                // or (TimeAndMaterials and not a time and materials column); any other pricing
                // method skips the sort check. The mobile property name is first mapped to its SQL
                // column name.
                if (viewToUse == PJDChangeRequestPricingMethod.LumpSum && !PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.SQLColumnNames.Contains(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.GetSQLColumnNameFromMobilePropertyName(request.SortField)) ||
                    viewToUse == PJDChangeRequestPricingMethod.TimeAndMaterials && !PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.SQLColumnNames.Contains(PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.GetSQLColumnNameFromMobilePropertyName(request.SortField)))
                {
                    validationErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "SortField", request.SortField));
                }
            }

            return validationErrors;
        }
    }
}
