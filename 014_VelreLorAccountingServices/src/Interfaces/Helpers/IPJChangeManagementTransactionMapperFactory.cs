/*
 * Declares a factory that creates a change management transaction mapper from a change request,
 * with separate methods for estimates and revenue.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Helpers
{
    public interface IPJChangeManagementTransactionMapperFactory
    {
        IPJChangeManagementTransactionMapper CreateForEstimates(PJChangeRequest request);
        IPJChangeManagementTransactionMapper CreateForRevenue(PJChangeRequest request);
    }
}
