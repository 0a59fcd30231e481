/*
 * Derives a pay type as a short for the given payroll transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRPayTypePrefillService
    {
        short PrefillPayType(PRTransaction transactionItem);
    }
}
