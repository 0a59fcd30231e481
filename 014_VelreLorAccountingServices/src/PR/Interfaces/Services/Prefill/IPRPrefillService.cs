using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
    /// <summary>
    /// Changes the transaction in place and returns nothing.
    /// </summary>
    public interface IPRPrefillService
    {
        /// <summary>
        /// Fill the given set of values with PY defaults
        /// </summary>
        /// <remarks>
        /// Modifies the given values.
        /// </remarks>
        void PrefillDefaultValues(string application, PRTransaction transactionItem);
    }
}
