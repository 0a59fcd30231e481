/*
 * Derives a department string for the given payroll transaction item.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRDepartmentPrefillService
    {
        string PrefillDepartment(PRTransaction transactionItem);
    }
}
