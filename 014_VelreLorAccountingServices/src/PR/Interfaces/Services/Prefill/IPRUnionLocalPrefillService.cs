/*
 * Derives a union local string for the given payroll transaction item.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRUnionLocalPrefillService
    {
        string PrefillUnionLocal(PRTransaction transactionItem);
    }
}
