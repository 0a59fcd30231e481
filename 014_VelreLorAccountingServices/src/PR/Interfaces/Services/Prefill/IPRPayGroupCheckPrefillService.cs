using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    /// <summary>
    /// Check sequence and run depend on the pay group, so all three are refilled together.
    /// </summary>
    public interface IPRPayGroupCheckPrefillService
    {
        /// <summary>
        /// Prefill Pay Group, Check Sequence and Run after the Pay Group is changed.
        /// The prefill values are defaulted from the setup based on the Pay Group.
        /// </summary>
        /// <param name="transactionItem">The transaction item to be prefilled.</param>
        /// <returns>A PR Transaction Object with prefilled values</returns>
        PRTransaction PrefillPayGroupCheck(PRTransaction transactionItem);
    }
}
