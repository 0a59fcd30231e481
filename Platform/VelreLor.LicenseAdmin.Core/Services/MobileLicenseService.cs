/*
 * Keeps the users assigned to each licence in an XML file under the company folder, and says
 * whether a user may use a licence on mobile. UpdateMobileDataStore rewrites the whole file from
 * the rows it is given, and ReadMobileUsers loads it back. IsMobileUserLicensed checks that file
 * against the licence's use count from the licence administration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Sage.Data.ELNETIA;
using VelreLor.LicenseAdmin.Core.Entities;
using VelreLor.LicenseAdmin.Core.Interfaces;

namespace VelreLor.LicenseAdmin.Core.Services
{
    /// <summary>
    /// The mobile users assigned to licences, kept in <c>License/mobilelicenses.xml</c> of a company folder
    /// (<c>&lt;MobileLicense LicenseID UserID/&gt;</c> elements).
    /// </summary>
    public class MobileLicenseService : IMobileLicenseService
    {
        private readonly string _path;
        private readonly ILicenseAdminService _licenseAdminService;

        /// <summary>
        /// Creates the service over the company folder and the licences of the licence administration.
        /// </summary>
        public MobileLicenseService(string companyFolder, ILicenseAdminService licenseAdminService)
        {
            _licenseAdminService = licenseAdminService ?? throw new ArgumentNullException(nameof(licenseAdminService));
            _path = Path.Combine(Path.Combine(companyFolder ?? throw new ArgumentNullException(nameof(companyFolder)), "License"), "mobilelicenses.xml");
        }

        /// <inheritdoc/>
        public void UpdateMobileDataStore(IEnumerable<MobileLicenseInfoRow> mobileLicenseInfoRows)
        {
            // The folder must exist before Save on the first write. CreateDirectory does nothing
            // when it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            // Save replaces the file, so rows left out are dropped. A null ID is written as an
            // empty attribute and reads back as "", not null.
            new XElement("MobileLicenses", mobileLicenseInfoRows.Select(r => new XElement("MobileLicense",
                new XAttribute("LicenseID", r.LicenseID ?? string.Empty), new XAttribute("UserID", r.UserID ?? string.Empty)))).Save(_path);
        }

        /// <inheritdoc/>
        public IEnumerable<MobileLicenseInfoRow> ReadMobileUsers()
        {
            // A missing file means no assignments yet. Reading never creates the file.
            if (!File.Exists(_path))
            {
                return Enumerable.Empty<MobileLicenseInfoRow>();
            }

            // A missing attribute casts to null. ToList reads the file now, not on later
            // enumeration.
            return XElement.Load(_path).Elements("MobileLicense")
                .Select(e => new MobileLicenseInfoRow { LicenseID = (string)e.Attribute("LicenseID"), UserID = (string)e.Attribute("UserID") })
                .ToList();
        }

        /// <inheritdoc/>
        public bool IsMobileUserLicensed(string licenseId, string userId)
        {
            // A null or empty userId falls back to the logged-on session's user.
            string user = string.IsNullOrEmpty(userId) ? ELNETIASessionFactory.GetELNETIASession().UserName : userId;
            // An unknown licence gives the default 0, so Take(0) yields nothing and the result is
            // false.
            int uses = _licenseAdminService.LicenseInfo.Where(l => l.License.LicenseId == licenseId).Select(l => l.License.UseCount).FirstOrDefault();
            // Only the first UseCount assignments in file order hold a seat. With UseCount 2 and
            // users A, B, C assigned, C gets false.
            return ReadMobileUsers().Where(m => m.LicenseID == licenseId).Take(uses)
                .Any(m => string.Equals(m.UserID, user, StringComparison.OrdinalIgnoreCase));
        }
    }
}
