using VelreLor.LicenseAdmin;

namespace Sage.ELNETIA.Licensing.Interfaces
{
    /// <summary>
    /// A licence with the total of uses the licence file authorizes.
    /// </summary>
    public class LicenseInfo
    {
        /// <summary>
        /// Creates the information of a licence.
        /// </summary>
        public LicenseInfo(License license, int totalUseCount)
        {
            License = license;
            TotalUseCount = totalUseCount;
        }

        /// <summary>
        /// The licence.
        /// </summary>
        public License License { get; }

        /// <summary>
        /// The uses the licence file authorizes in all.
        /// </summary>
        public int TotalUseCount { get; }
    }
}
