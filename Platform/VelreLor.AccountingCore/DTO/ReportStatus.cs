namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The status a list of field reports is filtered by.
    /// </summary>
    public enum ReportStatus
    {
        /// <summary>All field reports.</summary>
        All = 0,

        /// <summary>Field reports not yet finalized.</summary>
        Draft = 1,

        /// <summary>Finalized field reports.</summary>
        Finalized = 2
    }
}
