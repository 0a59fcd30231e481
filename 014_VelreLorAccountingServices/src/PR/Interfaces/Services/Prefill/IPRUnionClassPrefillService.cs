/*
 * Derives a union class string for the given payroll transaction item.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRUnionClassPrefillService
    {
        string PrefillUnionClass(PRTransaction transactionItem);
    }
}
