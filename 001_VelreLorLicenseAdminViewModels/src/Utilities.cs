using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sage.ELNETIA.Licensing.Interfaces;
using VelreLor.LicenseAdmin.Core;
using VelreLor.LicenseAdmin.Core.Entities;

namespace VelreLor.LicenseAdmin.ViewModels
{
    public static class Utilities
    {
        /// <summary>
        ///     Look in license descriptors for a description of the license.  Returns the ID 
        ///     if no description is found.
        /// </summary>
        public static string DescriptionForLicense(License license, IEnumerable<LicenseDescriptor> descriptors)
        {
            // Matches by ordinal, case-sensitive comparison of the ID; the first matching
            // descriptor wins when IDs repeat.
            var descriptor = descriptors.FirstOrDefault(x => String.Compare(x.Id, license.LicenseId) == 0);
            return descriptor != null ? descriptor.Description : license.LicenseId;
        }

        /// <summary>
        ///     Compare two LicenseInfo rows by description.  Use the well-known license descriptors
        ///     to find the description strings.
        /// </summary>
        public static int CompareLicenseInfoByDescription(LicenseInfo x, LicenseInfo y)
        {
            // See if we can get a description for each license info row using the CommonDefs license descriptors catalog
            string a = CommonDefs.LicenseDescriptors.FirstOrDefault(d => d.Id == x.License.LicenseId)?.Description;
            // A missing description sorts as an empty string, so undescribed licenses group first
            // rather than throwing.
            if (a == null) { a = String.Empty; }
            string b = CommonDefs.LicenseDescriptors.FirstOrDefault(d => d.Id == y.License.LicenseId)?.Description ??
                       String.Empty;
            // Case-insensitive and culture-aware, so the order can differ between user locales.
            return String.Compare(a, b, true, CultureInfo.CurrentCulture);
        }
    }
}
