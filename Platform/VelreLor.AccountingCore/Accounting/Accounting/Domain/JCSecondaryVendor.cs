namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// A secondary vendor of a job cost commitment.
    /// </summary>
    public class JCSecondaryVendor
    {
        /// <summary>The commitment.</summary>
        public string Commitment { get; set; }

        /// <summary>The secondary vendor.</summary>
        public string Vendor { get; set; }
    }
}
