/*
 * Derives a pay group string for the given payroll transaction item.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRPayGroupPrefillService
    {
        string PrefillPayGroup(PRTransaction transactionItem);
    }
}
