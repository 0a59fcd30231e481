/*
 * Derives a local string for the given payroll transaction item.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRLocalPrefillService
    {
        string PrefillLocal(PRTransaction transactionItem);
    }
}
