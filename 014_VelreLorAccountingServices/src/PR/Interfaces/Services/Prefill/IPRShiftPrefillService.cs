/*
 * Derives a shift string for the given payroll transaction item.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRShiftPrefillService
    {
        string PrefillShift(PRTransaction transactionItem);
    }
}
