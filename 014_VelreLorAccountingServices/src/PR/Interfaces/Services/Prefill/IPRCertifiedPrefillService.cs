/*
 * Derives a certified flag, as a bool, for the given payroll transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRCertifiedPrefillService
    {
        bool PrefillCertified(PRTransaction transactionItem);
    }
}
