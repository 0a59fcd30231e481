/*
 * Lists general ledger account categories with fixed numeric values 1 through 12.
 */
namespace VelreLor.AccountingServices.GL.Model
{
    public enum AccountType
    {
        /// <summary>
        /// Numbering starts at 1, so a default zero names no category.
        /// </summary>
        CurrentAssets = 1,
        NoncurrentAssets = 2,
        CurrentLiab = 3,
        NoncurrentLiab = 4,
        Equity = 5,
        RetainedEarnings = 6,
        Income = 7,
        Cost = 8,
        Expense = 9,
        OtherIncome = 10,
        Units = 11,
        Suspense = 12
    }
}
