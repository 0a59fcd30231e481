/*
 * Derives a union ID string for the given payroll transaction item.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRUnionPrefillService
    {
        string PrefillUnion(PRTransaction transactionItem);
    }
}
