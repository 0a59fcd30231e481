namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// How job cost uses categories (the Category Usage setting of the JC cost controls).
    /// </summary>
    public enum JCCategoryUsage
    {
        /// <summary>Categories are not used.</summary>
        NotUsed = 0,
        /// <summary>Categories are not used (the spelling some callers use).</summary>
        notUsed = NotUsed,
        /// <summary>A category is required on every cost code.</summary>
        Mandatory = 1,
        /// <summary>The category is the cost code itself.</summary>
        CategoryIsCostCode = 2,
        /// <summary>The category differs from the cost code.</summary>
        DifferentFromCostCode = 3,
        /// <summary>Categories are kept by extra.</summary>
        Extrasale = 4,
        /// <summary>Categories are kept by project.</summary>
        Project = 5,
        /// <summary>Categories are used.</summary>
        Category = 6
    }

    /// <summary>
    /// Level at which a job is billed.
    /// </summary>
    public enum BillingLevels
    {
        /// <summary>Billed by cost code detail.</summary>
        Detail = 0,
        /// <summary>Billed by category.</summary>
        Category = 1
    }

    /// <summary>
    /// How a job is billed.
    /// </summary>
    public enum BillingMethods
    {
        /// <summary>Standard billing.</summary>
        Standard = 0
    }

    /// <summary>
    /// Length of the job cost period.
    /// </summary>
    public enum PeriodSizes
    {
        /// <summary>One month.</summary>
        Monthly = 0
    }

    /// <summary>
    /// How the general ledger accounts of job cost entries are found.
    /// </summary>
    public enum GLRetrievalMethod
    {
        /// <summary>Accounts are summarized by cost code.</summary>
        SummarizingByCostCode = 0,

        /// <summary>Accounts are the job master's accounts.</summary>
        JobMasterAccount = 1,

        /// <summary>Accounts take the job's GL prefix.</summary>
        UsePrefix = 2,

        /// <summary>Accounts come from the job master's account group.</summary>
        JobMasterGroup = 3
    }

    /// <summary>
    /// Whether job cost tracks extras.
    /// </summary>
    public enum TrackingExtras
    {
        /// <summary>Extras are not tracked.</summary>
        NotTracked = 0,
        /// <summary>Extras are tracked for all jobs (PTRACKX 2, as 008 reads it).</summary>
        EnabledForAllJobs = 2
    }
}
