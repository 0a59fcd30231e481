using System;

namespace VelreLor.LicenseAdmin
{
    /// <summary>
    /// One licence of the licence file: a product line component and its uses.
    /// </summary>
    public class License
    {
        /// <summary>
        /// The licence's id (the product line component).
        /// </summary>
        public string LicenseId { get; set; }

        /// <summary>
        /// True for a subscription licence, which expires on <see cref="ExpirationDate"/>.
        /// </summary>
        public bool IsExpiringLicense { get; set; }

        /// <summary>
        /// True when the licence counts uses.
        /// </summary>
        public bool IsUseCountedLicense { get; set; }

        /// <summary>
        /// The uses allocated to this company.
        /// </summary>
        public int UseCount { get; set; }

        /// <summary>
        /// The day a subscription licence expires.
        /// </summary>
        public DateTime ExpirationDate { get; set; }
    }
}
