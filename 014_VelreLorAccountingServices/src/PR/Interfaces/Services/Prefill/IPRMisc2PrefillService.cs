/*
 * Derives the Misc2 string value for the given payroll transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRMisc2PrefillService
    {
        string PrefillMisc2(PRTransaction transactionItem);
    }
}
