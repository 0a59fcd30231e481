/*
 * Derives a category string for the given payroll transaction item.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRCategoryPrefillService
    {
        string PrefillCategory(PRTransaction transactionItem);
    }
}
