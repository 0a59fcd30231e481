/*
 * Declares change request calculations: add-on totals computed from a prefill list; totals over
 * pricing and add-on line items, which take a pricing method, a category usage flag, category and
 * cost code lists, and a total entity; and a single price or cost figure.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Helpers
{
    public interface IPJDCRCalculator
    {
        PJDAddOnTotalsDTO CalculateAndPrefillAddOnTotals(IList<PJDAddOn> addOnPrefillList);

        void CalculateTotalsOnLineItems(IEnumerable<PJChangeRequestDetail> pricingLineItemList, IEnumerable<PJDAddOn> addOnLineItemList, short pricingMethod, bool categoryUsage,
            IEnumerable<JCStandardCategoryThin> categoryList, IEnumerable<JCMCostCodeForExistenceCheck> costCodeList, PJChangeRequestTotal totalEntity);

        double CalculatePriceOrCost(double unitPriceOrCost, double itemQuantity, double totalQuantity);
    }
}
