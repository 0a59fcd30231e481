namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The billing method types values.
    /// </summary>
    public enum BillingMethodTypes
    {
        /// <summary>
        /// The contracts value.
        /// </summary>
        Contracts,
        /// <summary>
        /// The standard value.
        /// </summary>
        Standard
    }
}
