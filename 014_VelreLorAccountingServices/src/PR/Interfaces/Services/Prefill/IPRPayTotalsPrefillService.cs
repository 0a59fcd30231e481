using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    /// <summary>
    /// Pay totals are recomputed whenever the pay group changes.
    /// </summary>
    public interface IPRPayTotalsPrefillService
    {
        /// <summary>
        /// Prefills Pay Totals when a user changes the Pay Group in the Time Entry.
        /// </summary>
        /// <param name="transactionItem">The original transaction from the Time Entry App.</param>
        /// <returns>A PR Transaction with prefilled values.</returns>
        PRTransaction PrefillPayTotals(PRTransaction transactionItem);
    }
}
