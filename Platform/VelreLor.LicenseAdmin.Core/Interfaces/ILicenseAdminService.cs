using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.ELNETIA.Licensing.Interfaces;
using VelreLor.LicenseAdmin.Core.Entities;

namespace VelreLor.LicenseAdmin.Core.Interfaces
{
    /// <summary>
    /// The licence administration: the registration, the licences and their uses, and the requests to the licence server.
    /// </summary>
    public interface ILicenseAdminService
    {
        /// <summary>The id that identifies this system to the licence server.</summary>
        string SystemFingerprintHashId { get; }

        /// <summary>The registration of the licence.</summary>
        RegistrationInfo RegistrationInfo { get; set; }

        /// <summary>The day the support plan expires (MinValue when none is known).</summary>
        DateTime SupportPlanExpiration { get; }

        /// <summary>The day of the last update with the licence server (MinValue when none was made).</summary>
        DateTime LastUpdate { get; }

        /// <summary>The name of the licence server.</summary>
        string ServerName { get; }

        /// <summary>True when this system is not activated with the licence server.</summary>
        bool Offline { get; }

        /// <summary>The licences of the licence file.</summary>
        IEnumerable<LicenseInfo> LicenseInfo { get; }

        /// <summary>Asks the licence server for the registration when none is stored.</summary>
        void AutoUpdateMissingRegistration();

        /// <summary>The country this system is set to.</summary>
        string GetCountryFromRegistry();

        /// <summary>True when the expiration message of the key is not to be shown again.</summary>
        bool DoNotShowExpMsg(string key);

        /// <summary>Keeps the expiration message of the key from being shown again.</summary>
        void SetDoNotShowExpMsg(string key);

        /// <summary>The next update asks for the given uses of each licence.</summary>
        void SetAllocationModeAquireRequested(Dictionary<License, int> requestedUses);

        /// <summary>The next update asks for all uses of every licence.</summary>
        void SetAllocationModeAquireAll();

        /// <summary>The next update asks for one use of every licence.</summary>
        void SetAllocationModeAquireSingle();

        /// <summary>Gives this system's activation back to the licence server.</summary>
        DeauthorizeLicenseServerResult DeauthorizeLicenseServer();

        /// <summary>Updates the entitlements with the licence server.</summary>
        PhoneHomeResult PhoneHome();

        /// <summary>The uses of the licence not allocated to this company.</summary>
        int UnallocatedUseCount(LicenseInfo licenseInfo);

        /// <summary>The expiration date of the licence as shown to the user.</summary>
        string GetUserFriendlyExpirationDateString(License license);

        /// <summary>Enables the support tools for the support id; false when it could not.</summary>
        bool EnableSupportTools(string supportId);

        /// <summary>Disables the support tools.</summary>
        void DisableSupportTools();

        /// <summary>Copies the licence file to where the program reads it.</summary>
        void CopyLicenseFileToGlobal(string path);

        /// <summary>Writes the version hash into the licence file; false when it could not.</summary>
        bool OverwriteVersionHash(string versionHash);

        /// <summary>True when the support tools are enabled.</summary>
        bool AreSupportToolsEnabled();

        /// <summary>The mobile platform's users by id, each with its fields.</summary>
        Task<Dictionary<string, Dictionary<string, string>>> FetchMINOVIOUsersListAsync();

        /// <summary>The mobile platform's users: id, first name, last name, e-mail.</summary>
        IEnumerable<Tuple<string, string, string, string>> GetMINOVIOUsers();
    }
}
