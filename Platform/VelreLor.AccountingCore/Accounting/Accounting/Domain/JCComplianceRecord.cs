namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// A lien waiver, certified report or miscellaneous job compliance item of the JC data.
    /// </summary>
    public class JCComplianceRecord : ICertifiedReport, ILienWaiverCompliance
    {
        /// <summary>The job.</summary>
        public string Job { get; set; }

        /// <summary>The vendor.</summary>
        public string Vendor { get; set; }

        /// <inheritdoc/>
        public string Commitment { get; set; }
    }
}
