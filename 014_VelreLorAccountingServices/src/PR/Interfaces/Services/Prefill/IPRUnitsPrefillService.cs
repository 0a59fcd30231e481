/*
 * Derives nullable units, which may be absent, for a payroll transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRUnitsPrefillService
    {
        double? PrefillUnits(PRTransaction transactionItem);
    }
}
