/*
 * Derives an amount for a payroll transaction; the result is nullable, so it may be absent.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRAmountPrefillService
    {
        double? PrefillAmount(PRTransaction transactionItem);
    }
}
