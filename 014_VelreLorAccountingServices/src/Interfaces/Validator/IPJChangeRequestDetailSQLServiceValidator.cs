/*
 * Validates a price and cost estimate request against the pricing method that selects which view
 * is used.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJChangeRequestDetailSQLServiceValidator
    {
        IEnumerable<string> ValidateRequest(PJCRPriceCostEstimateListDTO request, PJDChangeRequestPricingMethod viewToUse);
    }
}
