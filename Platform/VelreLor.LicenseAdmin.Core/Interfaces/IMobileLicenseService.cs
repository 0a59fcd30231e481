using System.Collections.Generic;
using VelreLor.LicenseAdmin.Core.Entities;

namespace VelreLor.LicenseAdmin.Core.Interfaces
{
    /// <summary>
    /// The store of the mobile users assigned to licences.
    /// </summary>
    public interface IMobileLicenseService
    {
        /// <summary>
        /// Replaces the stored assignments with the rows.
        /// </summary>
        void UpdateMobileDataStore(IEnumerable<MobileLicenseInfoRow> mobileLicenseInfoRows);

        /// <summary>
        /// The stored assignments.
        /// </summary>
        IEnumerable<MobileLicenseInfoRow> ReadMobileUsers();

        /// <summary>
        /// True when the licence is granted and the user (the logged-on user when empty) is assigned a mobile use of it.
        /// </summary>
        bool IsMobileUserLicensed(string licenseId, string userId);
    }
}
