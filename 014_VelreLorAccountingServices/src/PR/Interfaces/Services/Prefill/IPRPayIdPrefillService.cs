/*
 * Returns a prefilled pay ID string for the given payroll transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRPayIdPrefillService
    {
        string GetPrefillPayId(PRTransaction transactionItem);
    }
}
