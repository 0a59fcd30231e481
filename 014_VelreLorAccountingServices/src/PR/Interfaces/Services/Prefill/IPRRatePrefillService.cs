/*
 * Derives a nullable rate, which may be absent, for a payroll transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRRatePrefillService
    {
        double? PrefillRate(PRTransaction transactionItem);
    }
}
