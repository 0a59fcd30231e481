/*
 * Derives a state string for the given payroll transaction item.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRStatePrefillService
    {
        string PrefillState(PRTransaction transactionItem);
    }
}
