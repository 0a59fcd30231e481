namespace VelreLor.JC.Job
{
    /// <summary>
    /// How a job is billed (the job's billing method, kept as a short).
    /// </summary>
    public enum JCJobBillingMethodEnum : short
    {
        /// <summary>Billed through contracts.</summary>
        Contracts = 0,

        /// <summary>Billed through quick bills.</summary>
        QuickBill = 1,
    }
}
