/*
 * Declares two overloads that create change transactions for the pricing lines of a
 * PJChangeRequest. Each takes the new status as a short, along with the old and new add-ons.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    using VelreLor.AccountingCore.Entities;
    using System.Collections.Generic;

    public interface IPJDCRTransactionHandlerService
    {
        void CreatePricingLineChangeTransactions(PJChangeRequest crEntity, short newCRStatus, IEnumerable<PJChangeRequestDetail> oldPricingItems, IEnumerable<PJChangeRequestDetail> newPricingItems, IEnumerable<PJDAddOn> oldAddOnItems, IEnumerable<PJDAddOn> newAddOnItems);


        /// <summary>
        /// This overload takes one old detail and one new detail instead of collections.
        /// </summary>
        void CreatePricingLineChangeTransactions(PJChangeRequest crEntity, short newCRStatus, PJChangeRequestDetail oldPricingItem, PJChangeRequestDetail newPricingItem, IEnumerable<PJDAddOn> oldAddOnItems, IEnumerable<PJDAddOn> newAddOnItems);
    }
}
