/*
 * Derives a run number as an int for a payroll transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRRunPrefillService
    {
        int PrefillRun(PRTransaction transactionItem);
    }
}
