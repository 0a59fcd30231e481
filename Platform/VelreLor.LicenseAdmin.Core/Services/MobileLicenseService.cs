using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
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

        /// <summary>
        /// Creates the service over the company folder.
        /// </summary>
        public MobileLicenseService(string companyFolder)
        {
            _path = Path.Combine(Path.Combine(companyFolder ?? throw new ArgumentNullException(nameof(companyFolder)), "License"), "mobilelicenses.xml");
        }

        /// <inheritdoc/>
        public void UpdateMobileDataStore(IEnumerable<MobileLicenseInfoRow> mobileLicenseInfoRows)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            new XElement("MobileLicenses", mobileLicenseInfoRows.Select(r => new XElement("MobileLicense",
                new XAttribute("LicenseID", r.LicenseID ?? string.Empty), new XAttribute("UserID", r.UserID ?? string.Empty)))).Save(_path);
        }

        /// <inheritdoc/>
        public IEnumerable<MobileLicenseInfoRow> ReadMobileUsers()
        {
            if (!File.Exists(_path))
            {
                return Enumerable.Empty<MobileLicenseInfoRow>();
            }

            return XElement.Load(_path).Elements("MobileLicense")
                .Select(e => new MobileLicenseInfoRow { LicenseID = (string)e.Attribute("LicenseID"), UserID = (string)e.Attribute("UserID") })
                .ToList();
        }
    }
}
