namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The CM app of origin values.
    /// </summary>
    public enum CMAppOfOrigin
    {
        /// <summary>
        /// The account receivable value.
        /// </summary>
        AccountReceivable
    }
}
