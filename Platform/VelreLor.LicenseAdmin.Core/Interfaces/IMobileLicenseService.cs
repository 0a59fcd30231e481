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
        /// True when the user (the logged-on user when empty) is one of the first assigned users of the licence, as
        /// many as its granted uses: a licence licenses at most its uses.
        /// </summary>
        bool IsMobileUserLicensed(string licenseId, string userId);
    }
}
