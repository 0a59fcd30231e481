/*
 * Keeps the licence state in licensing.xml under the company folder's License directory and talks
 * to the licence server through LicenseServerClient. Every read loads the file anew, or an empty
 * Licensing root when it is absent, and every change loads, edits and saves the whole file, so
 * nothing is cached between calls. Each server request carries the fields built by Fields: this
 * system's fingerprint, machine name and stored registration. The allocation mode and requested
 * uses set by the SetAllocationMode methods live only in memory until the next PhoneHome sends and
 * clears them, so they must be set before that call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using LicenseServer;
using Sage.ELNETIA.Licensing.Interfaces;
using VelreLor.LicenseAdmin.Core.Entities;
using VelreLor.LicenseAdmin.Core.Interfaces;

namespace VelreLor.LicenseAdmin.Core.Services
{
    /// <summary>
    /// The licence administration over the licence store of a company folder (<c>License/licensing.xml</c>: the
    /// registration, the licences the licence server granted, the last update, the support plan, the hidden
    /// expiration messages, the support tools) and the licence server. Licences, uses and support tools come only
    /// from the licence server. The mobile platform's users are read from <c>License/mobileusers.xml</c>
    /// (<c>&lt;User Id FirstName LastName Email/&gt;</c> elements).
    /// </summary>
    public class LicenseAdminService : ILicenseAdminService
    {
        /// <summary>
        /// Fixed at construction; licensing.xml, license.lic and mobileusers.xml all lie in this
        /// folder.
        /// </summary>
        private readonly string _licenseFolder;
        private readonly LicenseServerClient _licenseServer;
        /// <summary>
        /// Empty until a SetAllocationMode call; PhoneHome sends it and resets it to empty.
        /// </summary>
        private string _allocationMode = string.Empty;
        /// <summary>
        /// Licence-to-uses map for the next PhoneHome; it is replaced by an empty map after each
        /// send.
        /// </summary>
        private Dictionary<License, int> _requestedUses = new Dictionary<License, int>();

        /// <summary>
        /// Creates the service over the licence store of the company folder and the licence server.
        /// </summary>
        public LicenseAdminService(string companyFolder, LicenseServerClient licenseServer)
        {
            // The throw expression rejects a null folder before Path.Combine runs.
            _licenseFolder = Path.Combine(companyFolder ?? throw new ArgumentNullException(nameof(companyFolder)), "License");
            _licenseServer = licenseServer ?? throw new ArgumentNullException(nameof(licenseServer));
        }

        /// <summary>The licence file copied in by <see cref="CopyLicenseFileToGlobal"/>.</summary>
        public string LicenseFilePath => Path.Combine(_licenseFolder, "license.lic");

        /// <inheritdoc/>
        public string SystemFingerprintHashId
        {
            get
            {
                // First non-loopback interface with a non-empty physical address; null when there
                // is none, and the concatenation below then leaves the machine name and the bar
                // alone.
                string address = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .FirstOrDefault(a => a.Length > 0);
                using (SHA256 sha = SHA256.Create())
                {
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + address));
                    // Only the first 6 of the 32 hash bytes are kept: "A1-B2-C3-D4-E5-F6" loses
                    // its dashes and becomes the 12 hex digits "A1B2C3D4E5F6".
                    return BitConverter.ToString(hash, 0, 6).Replace("-", string.Empty);
                }
            }
        }

        /// <inheritdoc/>
        public RegistrationInfo RegistrationInfo
        {
            get
            {
                XElement registration = Load().Element("Registration");
                // A missing element or attribute yields empty strings, never null, so callers test
                // the parts with IsNullOrEmpty.
                return new RegistrationInfo((string)registration?.Attribute("ClientId") ?? string.Empty, (string)registration?.Attribute("RegistrationName") ?? string.Empty);
            }

            set
            {
                // The value must not be null; its properties are read below.
                XElement store = Load();
                // Makes sure a Registration element exists before the next two lines set its
                // attributes on it.
                store.SetElementValue("Registration", string.Empty);
                store.Element("Registration").SetAttributeValue("ClientId", value.ClientId);
                store.Element("Registration").SetAttributeValue("RegistrationName", value.RegistrationName);
                Save(store);
            }
        }

        /// <inheritdoc/>
        public DateTime SupportPlanExpiration => ReadDate("SupportPlanExpiration");

        /// <inheritdoc/>
        public DateTime LastUpdate => ReadDate("LastUpdate");

        /// <inheritdoc/>
        public string ServerName => Environment.MachineName;

        /// <inheritdoc/>
        public bool Offline => LastUpdate == DateTime.MinValue;

        /// <inheritdoc/>
        public IEnumerable<LicenseInfo> LicenseInfo
        {
            get
            {
                // Each License element must carry Id, Expiring, UseCounted, UseCount and
                // TotalUseCount, since the explicit bool and int casts throw on a missing
                // attribute; Expiration is optional and becomes MinValue. ToList reads the file
                // once per get.
                return Load().Elements("License").Select(l => new LicenseInfo(
                    new License
                    {
                        LicenseId = (string)l.Attribute("Id"),
                        IsExpiringLicense = (bool)l.Attribute("Expiring"),
                        IsUseCountedLicense = (bool)l.Attribute("UseCounted"),
                        UseCount = (int)l.Attribute("UseCount"),
                        ExpirationDate = (DateTime?)l.Attribute("Expiration") ?? DateTime.MinValue,
                    },
                    (int)l.Attribute("TotalUseCount"))).ToList();
            }
        }

        /// <inheritdoc/>
        public void AutoUpdateMissingRegistration()
        {
            RegistrationInfo registration = RegistrationInfo;
            // Nothing is sent when both parts of the registration are present.
            if (!string.IsNullOrEmpty(registration.ClientId) && !string.IsNullOrEmpty(registration.RegistrationName))
            {
                return;
            }

            // The answer is only written to the trace; this method stores nothing.
            LicenseServerAnswer answer = _licenseServer.Send("Registration", Fields());
            System.Diagnostics.Trace.WriteLine(answer.Message, nameof(LicenseAdminService));
        }

        /// <inheritdoc/>
        public string GetCountryFromRegistry()
        {
            return RegionInfo.CurrentRegion.TwoLetterISORegionName;
        }

        /// <inheritdoc/>
        public bool DoNotShowExpMsg(string key)
        {
            // Matches the Key attribute by string equality; a null key matches a DoNotShow element
            // with no Key.
            return Load().Elements("DoNotShow").Any(e => (string)e.Attribute("Key") == key);
        }

        /// <inheritdoc/>
        public void SetDoNotShowExpMsg(string key)
        {
            // The check keeps one DoNotShow element per key, so repeated calls add no duplicates.
            if (!DoNotShowExpMsg(key))
            {
                XElement store = Load();
                store.Add(new XElement("DoNotShow", new XAttribute("Key", key)));
                Save(store);
            }
        }

        /// <inheritdoc/>
        public void SetAllocationModeAquireRequested(Dictionary<License, int> requestedUses)
        {
            _allocationMode = "Requested";
            _requestedUses = requestedUses;
        }

        /// <inheritdoc/>
        public void SetAllocationModeAquireAll()
        {
            _allocationMode = "All";
        }

        /// <inheritdoc/>
        public void SetAllocationModeAquireSingle()
        {
            _allocationMode = "Single";
        }

        /// <inheritdoc/>
        public DeauthorizeLicenseServerResult DeauthorizeLicenseServer()
        {
            // When the server refuses, the stored licences stay as they are.
            if (!_licenseServer.Send("Deauthorize", Fields()).Granted)
            {
                return DeauthorizeLicenseServerResult.Failed;
            }

            XElement store = Load();
            // Removing LastUpdate makes Offline true again, since ReadDate then gives MinValue.
            store.Elements("License").Remove();
            store.Elements("LastUpdate").Remove();
            Save(store);
            return DeauthorizeLicenseServerResult.Ok;
        }

        /// <inheritdoc/>
        public PhoneHomeResult PhoneHome()
        {
            if (string.IsNullOrEmpty(SystemFingerprintHashId))
            {
                return PhoneHomeResult.NullOrEmptyFingerprintHashId;
            }

            // Registration is checked before anything is sent or the allocation state is touched.
            RegistrationInfo registration = RegistrationInfo;
            if (string.IsNullOrEmpty(registration.ClientId) || string.IsNullOrEmpty(registration.RegistrationName))
            {
                return PhoneHomeResult.ArgumentError;
            }

            Dictionary<string, string> fields = Fields();
            fields["Allocation"] = _allocationMode;
            // For example, {GL: 3, AP: 1} becomes "GL=3;AP=1"; an empty map sends an empty string.
            fields["RequestedUses"] = string.Join(";", _requestedUses.Select(r => r.Key.LicenseId + "=" + r.Value));
            // The reset happens before the request, so a refused or failing update also discards
            // the mode and requested uses; they must be set again before a retry.
            _allocationMode = string.Empty;
            _requestedUses = new Dictionary<License, int>();
            LicenseServerAnswer answer = _licenseServer.Send("PhoneHome", fields);
            if (!answer.Granted)
            {
                System.Diagnostics.Trace.WriteLine(answer.Message, nameof(LicenseAdminService));
                return PhoneHomeResult.TransactionError;
            }

            XElement store = Load();
            // Only the date of the update is stored; the answer's content is not written here.
            store.SetElementValue("LastUpdate", DateTime.Today);
            Save(store);
            return PhoneHomeResult.Ok;
        }

        /// <inheritdoc/>
        public int UnallocatedUseCount(LicenseInfo licenseInfo)
        {
            // Total 10 with 4 allocated gives 6; 12 allocated gives -2, clamped to 0.
            return Math.Max(0, licenseInfo.TotalUseCount - licenseInfo.License.UseCount);
        }

        /// <inheritdoc/>
        public string GetUserFriendlyExpirationDateString(License license)
        {
            // The culture's short date pattern; a licence without Expiration shows MinValue's
            // date.
            return license.ExpirationDate.ToString("d", CultureInfo.CurrentCulture);
        }

        /// <inheritdoc/>
        public bool EnableSupportTools(string supportId)
        {
            // An empty id is refused without asking the server.
            if (string.IsNullOrEmpty(supportId))
            {
                return false;
            }

            Dictionary<string, string> fields = Fields();
            fields["SupportId"] = supportId;
            if (!_licenseServer.Send("EnableSupportTools", fields).Granted)
            {
                return false;
            }

            XElement store = Load();
            // Stored as the element text "true", which AreSupportToolsEnabled reads back through
            // its nullable bool cast.
            store.SetElementValue("SupportTools", true);
            Save(store);
            return true;
        }

        /// <inheritdoc/>
        public void DisableSupportTools()
        {
            XElement store = Load();
            // Only local: the server is not told.
            store.Elements("SupportTools").Remove();
            Save(store);
        }

        /// <inheritdoc/>
        public void CopyLicenseFileToGlobal(string path)
        {
            Directory.CreateDirectory(_licenseFolder);
            // The true flag replaces an existing licence file.
            File.Copy(path, LicenseFilePath, true);
        }

        /// <inheritdoc/>
        public bool OverwriteVersionHash(string versionHash)
        {
            // The licence file must have been copied in first; the hash goes to the server, not
            // into the local file.
            if (string.IsNullOrEmpty(versionHash) || !File.Exists(LicenseFilePath))
            {
                return false;
            }

            Dictionary<string, string> fields = Fields();
            fields["VersionHash"] = versionHash;
            return _licenseServer.Send("OverwriteVersionHash", fields).Granted;
        }

        /// <inheritdoc/>
        public bool AreSupportToolsEnabled()
        {
            // A missing element casts to null and so gives false.
            return (bool?)Load().Element("SupportTools") == true;
        }

        /// <inheritdoc/>
        public Task<Dictionary<string, Dictionary<string, string>>> FetchMINOVIOUsersListAsync()
        {
            // Reads the file on the thread pool; ToDictionary throws on a duplicate or missing Id.
            return Task.Run(() => GetMINOVIOUsers().ToDictionary(
                u => u.Item1,
                u => new Dictionary<string, string> { { "FirstName", u.Item2 }, { "LastName", u.Item3 }, { "Email", u.Item4 } }));
        }

        /// <inheritdoc/>
        public IEnumerable<Tuple<string, string, string, string>> GetMINOVIOUsers()
        {
            string path = Path.Combine(_licenseFolder, "mobileusers.xml");
            if (!File.Exists(path))
            {
                // A missing file gives an empty list rather than an error.
                return Enumerable.Empty<Tuple<string, string, string, string>>();
            }

            // Id stays null when absent; the name and e-mail fields default to empty strings.
            return XElement.Load(path).Elements("User")
                .Select(u => Tuple.Create((string)u.Attribute("Id"), (string)u.Attribute("FirstName") ?? string.Empty, (string)u.Attribute("LastName") ?? string.Empty, (string)u.Attribute("Email") ?? string.Empty))
                .ToList();
        }

        /// <summary>
        /// Computes the fingerprint and reads the registration on every call, and returns a new
        /// dictionary so callers can add their own entries.
        /// </summary>
        private Dictionary<string, string> Fields()
        {
            RegistrationInfo registration = RegistrationInfo;
            return new Dictionary<string, string>
            {
                { "SystemId", SystemFingerprintHashId },
                { "ServerName", ServerName },
                { "ClientId", registration.ClientId },
                { "RegistrationName", registration.RegistrationName },
            };
        }

        private DateTime ReadDate(string name)
        {
            // A missing element gives MinValue; present text must parse as an XML date.
            return (DateTime?)Load().Element(name) ?? DateTime.MinValue;
        }

        private XElement Load()
        {
            string path = Path.Combine(_licenseFolder, "licensing.xml");
            // An absent file yields an empty root, so every read gives its default and nothing is
            // written until Save.
            return File.Exists(path) ? XElement.Load(path) : new XElement("Licensing");
        }

        private void Save(XElement store)
        {
            // Creates the folder so the first Save succeeds; the whole file is rewritten each
            // time.
            Directory.CreateDirectory(_licenseFolder);
            store.Save(Path.Combine(_licenseFolder, "licensing.xml"));
        }
    }
}
