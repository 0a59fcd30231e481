using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Service creates transactions associated with item modifications.
    /// </summary>
    /// <remarks>
    /// This revision does nothing. 
    /// </remarks>
    public class PJDCRNoOpTransactionHandlerService : IPJDCRTransactionHandlerService
    {
        /// <summary>
        /// Default ctor
        /// </summary>
        public PJDCRNoOpTransactionHandlerService()
        {
            
        }

        /// <inheritdoc />
        public void CreatePricingLineChangeTransactions(PJChangeRequest crEntity, short newCRStatus, PJChangeRequestDetail oldPricingItem, PJChangeRequestDetail newPricingItem, IEnumerable<PJDAddOn> oldAddOnItems, IEnumerable<PJDAddOn> newAddOnItems)
        {
            
        }

        /// <inheritdoc />
        public void CreatePricingLineChangeTransactions(PJChangeRequest crEntity, short newCRStatus, IEnumerable<PJChangeRequestDetail> oldPricingItems, IEnumerable<PJChangeRequestDetail> newPricingItems, IEnumerable<PJDAddOn> oldAddOnItems, IEnumerable<PJDAddOn> newAddOnItems)
        {
            
        }
    }
}
