/*
 * Derives a check sequence as a short, narrower than the validator's int.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    public interface IPRCheckSequencePrefillService
    {
        short PrefillCheckSequence(PRTransaction transactionItem);
    }
}
