/*
 * Derives a WC code string for the given payroll transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRWCCodePrefillService
    {
        string PrefillWCCode(PRTransaction transactionItem);
    }
}
