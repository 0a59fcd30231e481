/*
 * Derives an equipment cost code string for the given payroll transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPREQCostCodePrefillService
    {
        string PrefillEQCostCode(PRTransaction transactionItem);
    }
}
