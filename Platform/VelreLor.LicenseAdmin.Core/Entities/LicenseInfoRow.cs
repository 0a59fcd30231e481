using System.Collections.ObjectModel;

namespace VelreLor.LicenseAdmin.Core.Entities
{
    /// <summary>
    /// One row of the licence list as the window shows it.
    /// </summary>
    public class LicenseInfoRow
    {
        /// <summary>
        /// The licence id.
        /// </summary>
        public string LicenseID { get; set; }

        /// <summary>
        /// The mobile users assigned to the licence.
        /// </summary>
        public ObservableCollection<MobileLicenseInfoRow> MobileLicenseInfoList { get; set; } = new ObservableCollection<MobileLicenseInfoRow>();

        /// <summary>
        /// The licence's description.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The uses assigned to mobile users.
        /// </summary>
        public int AssignedUses { get; set; }

        /// <summary>
        /// The uses allocated to this company.
        /// </summary>
        public int AllocatedUses { get; set; }

        /// <summary>
        /// The uses not yet allocated.
        /// </summary>
        public int AvailableUses { get; set; }

        /// <summary>
        /// The uses the licence file authorizes in all.
        /// </summary>
        public int TotalUses { get; set; }

        /// <summary>
        /// "Subscription" or "Non-subscription".
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The expiration date of a subscription, as shown.
        /// </summary>
        public string ExpirationDate { get; set; }

        /// <summary>
        /// True when the user has changed the row.
        /// </summary>
        public bool IsDirty { get; set; }
    }
}
