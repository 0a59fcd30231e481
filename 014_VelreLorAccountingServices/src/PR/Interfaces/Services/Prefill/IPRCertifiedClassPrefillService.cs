/*
 * Derives a certified class string for the given payroll transaction item.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRCertifiedClassPrefillService
    {
        string PrefillCertifiedClass(PRTransaction transactionItem);
    }
}
