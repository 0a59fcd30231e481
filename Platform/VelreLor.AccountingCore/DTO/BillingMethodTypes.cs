namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The billing method of a job ("Use Contracts" or "Use Quick Bill").
    /// </summary>
    public enum BillingMethodTypes
    {
        /// <summary>The job is billed through contracts.</summary>
        Contracts = 0,

        /// <summary>The job is billed with quick bill.</summary>
        Standard = 1
    }
}
