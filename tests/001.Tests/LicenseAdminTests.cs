/*
 * Tests the license admin view model against a throwaway company folder. Each test calls
 * OpenCompany to build a fresh folder and wire a LicenseAdminService, MobileLicenseService,
 * MainWindowViewModel and RecordingView onto it. It then runs a command or method and checks three
 * things: the view calls recorded, the view model's properties, and what the services stored.
 * xUnit makes a new instance for each test, so the fields never carry over, and Dispose removes
 * that test's folder. Where a test reaches the license server, it expects a refusal, so these
 * tests check how each refusal is reported and that nothing is granted.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using System.Xml.Linq;
using LicenseServer;
using Sage.Data.ELNETIA;
using Sage.ELNETIA.Licensing.Interfaces;
using VelreLor.LicenseAdmin.Core.Entities;
using VelreLor.LicenseAdmin.Core.Services;
using VelreLor.LicenseAdmin.ViewModels;
using VelreLor.LicenseAdmin.ViewModels.ViewModels;
using Xunit;

namespace VelreLor.LicenseAdmin.Tests
{
    public class LicenseAdminTests : IDisposable
    {
        /// <summary>
        /// Reads the view models' own resource strings from their assembly, so error texts are
        /// compared against whatever the resources hold rather than copies typed in here.
        /// </summary>
        private static readonly ResourceManager Texts = new ResourceManager(
            "VelreLor.LicenseAdmin.ViewModels.Properties.Resources", typeof(MainWindowViewModel).Assembly);

        /// <summary>
        /// Set only by OpenCompany, so every test must call it before touching any of these.
        /// </summary>
        private string _company;
        private LicenseAdminService _service;
        private MobileLicenseService _mobile;
        private MainWindowViewModel _viewModel;
        private RecordingView _view;

        private void OpenCompany(string clientId, string registrationName)
        {
            // A new GUID in the folder name keeps tests and leftover runs from sharing a company
            // folder.
            _company = Path.Combine(Path.GetTempPath(), "lic001-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(_company, "License"));
            // A null client id writes no licensing.xml, giving the unregistered company used by
            // the argument-error and validation tests.
            if (clientId != null)
            {
                new XElement("Licensing", new XElement("Registration", new XAttribute("ClientId", clientId), new XAttribute("RegistrationName", registrationName)))
                    .Save(Path.Combine(_company, "License", "licensing.xml"));
            }

            // The session is static, so each test overwrites it with its own folder before the
            // services are built.
            ELNETIASessionFactory.SetELNETIASession(new ELNETIASession { CompanyDataFolder = _company, UserName = "admin" });
            _service = new LicenseAdminService(_company, new LicenseServerClient());
            _mobile = new MobileLicenseService(_company, _service);
            _viewModel = new MainWindowViewModel(_service, _mobile);
            _view = new RecordingView();
            // View is attached after the view model is constructed, so calls made during
            // construction are not in Calls.
            _viewModel.View = _view;
        }

        public void Dispose()
        {
            // Dispose runs after every test; the null check covers a test that ends before
            // OpenCompany has made the folder.
            if (_company != null)
            {
                Directory.Delete(_company, true);
            }
        }

        [Fact]
        public void RefreshAllData_ShowsTheCompanysRegistrationAndLocksIt()
        {
            OpenCompany("40404040", "Harbor Lane Builders");

            _viewModel.RefreshAllData();

            // After a refresh of a registered company, the registration is shown and locked: the
            // edit button is visible rather than save, there are no license rows, and the only
            // view call is the header lock-down.
            Assert.Equal("40404040", _viewModel.ClientID);
            Assert.Equal("Harbor Lane Builders", _viewModel.RegistrationName);
            Assert.True(_viewModel.EditRegistrationInfoButtonVisible);
            Assert.False(_viewModel.SaveAndUpdateButtonVisible);
            Assert.Empty(_viewModel.LicenseInfoList);
            Assert.Equal(new[] { "LockDownHeaderInfo" }, _view.Calls);
        }

        [Fact]
        public void RefreshLicenseInfo_RefusedByTheLicenseServer_ClearsTheHeaderAndGrantsNothing()
        {
            OpenCompany("40404040", "Harbor Lane Builders");
            _viewModel.RefreshAllData();

            // The refresh goes to the license server; the expected TransactionError is its
            // refusal.
            _viewModel.RefreshLicenseInfoCommand.Execute(null);

            Assert.Contains("UpdateError TransactionError", _view.Calls);
            Assert.Contains("UnlockHeaderInfo", _view.Calls);
            // The view model clears the shown client id, while the service keeps the stored
            // registration, records no update (DateTime.MinValue) and holds no licenses.
            Assert.Equal(string.Empty, _viewModel.ClientID);
            Assert.Equal("40404040", _service.RegistrationInfo.ClientId);
            Assert.Equal(DateTime.MinValue, _service.LastUpdate);
            Assert.Empty(_service.LicenseInfo);
        }

        [Fact]
        public void RefreshLicenseInfo_WithoutRegistration_IsAnArgumentError()
        {
            OpenCompany(null, null);

            // With no licensing.xml there is no client id, so the refresh is expected to stop with
            // ArgumentError and report that result to the view.
            Assert.Equal(PhoneHomeResult.ArgumentError, _viewModel.RefreshLicenseInfo());
            Assert.Contains("UpdateError ArgumentError", _view.Calls);
        }

        [Fact]
        public void SaveAndAcquireAllUses_SavesTheRegistrationButTheServerRefusesTheUses()
        {
            OpenCompany(null, null);
            // The view answers the use-allocation question with AllocateAllUses instead of its
            // default Cancel, so the command goes on to the server.
            _view.Allocation = AllocationCountResult.AllocateAllUses;
            _viewModel.ClientID = "12121212";
            _viewModel.RegistrationName = "EXAMPLE TRADING COMPANY";

            _viewModel.UpdateLicenseInfoCommand.Execute(null);

            // The registration is saved even though the server then refuses the uses;
            // Assert.Single checks the refusal is reported exactly once.
            Assert.Equal("EXAMPLE TRADING COMPANY", _service.RegistrationInfo.RegistrationName);
            Assert.Single(_view.Calls, c => c == "UpdateError TransactionError");
            Assert.Empty(_service.LicenseInfo);
        }

        [Fact]
        public void AcquireSingleUse_StopsAfterTheFirstRefusal()
        {
            OpenCompany("40404040", "Harbor Lane Builders");

            _viewModel.AcquireSingleUseCommand.Execute(null);

            // Exactly one TransactionError is expected: the command stops at the first refusal.
            Assert.Single(_view.Calls, c => c == "UpdateError TransactionError");
        }

        [Fact]
        public async Task EmptyClientId_IsAValidationErrorOnlyOnceTheServiceHasRun()
        {
            OpenCompany(null, null);
            _viewModel.RegistrationName = "Harbor Lane Builders";
            // Before the auto update has run, the indexer reports no error for the empty client
            // id.
            Assert.Equal(string.Empty, _viewModel["ClientID"]);

            await _viewModel.AutoUpdateMissingRegistrationAsync();

            // After the auto update, the empty client id carries the resource error text, while
            // the filled-in registration name stays valid.
            Assert.Equal(Texts.GetString("ClientID_Error"), _viewModel["ClientID"]);
            Assert.Equal(string.Empty, _viewModel["RegistrationName"]);
            _viewModel.UpdateLicenseInfoCommand.Execute(null);
            // While that error stands, the update command does nothing that reaches the view.
            Assert.Empty(_view.Calls);
        }

        [Fact]
        public void DeauthorizeServer_RefusedByTheLicenseServer_ShowsFailed()
        {
            OpenCompany("40404040", "Harbor Lane Builders");

            _viewModel.DeauthorizeServerCommand.Execute(null);

            // The refusal is the only call; the view's confirmation question, which RecordingView
            // would record, is not asked.
            Assert.Equal(new[] { "DeauthorizeError Failed" }, _view.Calls);
        }

        [Fact]
        public void EnableSupportTools_RefusedByTheLicenseServer_ShowsTheFailureAndKeepsThemDisabled()
        {
            OpenCompany("40404040", "Harbor Lane Builders");
            // The view answers the support id prompt with this value.
            _view.SupportId = "SUP-1";

            _viewModel.AdvancedOptionsViewModel.EnableSupportToolsCommand.Execute(null);

            // The advanced options window is closed before the failure text is shown; afterwards
            // the tools stay disabled and the enable button stays visible.
            Assert.Equal(new[] { "CloseAdvancedOptions", "Error " + Texts.GetString("Enable_Support_Tools_Failure") }, _view.Calls);
            Assert.False(_service.AreSupportToolsEnabled());
            Assert.True(_viewModel.AdvancedOptionsViewModel.EnableSupportToolsButtonVisible);
        }

        [Fact]
        public void LicenseFile_IsCopiedToTheStoreButTheVersionHashIsRefused()
        {
            OpenCompany("40404040", "Harbor Lane Builders");
            var file = Path.Combine(_company, "reseller.lic");
            File.WriteAllText(file, "licence file");
            _view.LicenseFile = file;
            _view.VersionHash = "ABC123";

            // Each command asks the view: the first for the file location, the second for the
            // version hash.
            _viewModel.AdvancedOptionsViewModel.SelectLicenseFileCommand.Execute(null);
            _viewModel.AdvancedOptionsViewModel.GetVersionHashCommand.Execute(null);

            // The selected file's content is found at the service's license file path, while the
            // version hash gets the resource failure text.
            Assert.Equal("licence file", File.ReadAllText(_service.LicenseFilePath));
            Assert.Contains("Error " + Texts.GetString("Overwrite_Version_Hash_Failure"), _view.Calls);
        }

        [Fact]
        public void GetExpirationMessages_BeforeAnyUpdate_GivesNone()
        {
            OpenCompany("40404040", "Harbor Lane Builders");

            // With no license update done, there is nothing to expire.
            Assert.Empty(_viewModel.GetExpirationMessages());
        }

        [Fact]
        public void RefreshLicenseInfo_WithAUsedLicenseWhoseDependencyHasNoUses_DoesNotCallTheServer()
        {
            OpenCompany("40404040", "Harbor Lane Builders");
            // PJ has uses while JC, which the expected warning says PJ requires, has none.
            _viewModel.LicenseInfoList = new ObservableCollection<LicenseInfoRow>
            {
                new LicenseInfoRow { LicenseID = "PJ", AllocatedUses = 2 },
                new LicenseInfoRow { LicenseID = "JC", AllocatedUses = 0 },
            };

            // The dependency check ends the refresh before the server: the result is
            // NullOrEmptyFingerprintHashId, and the only view call is ShowDependencyMessages.
            Assert.Equal(PhoneHomeResult.NullOrEmptyFingerprintHashId, _viewModel.RefreshLicenseInfo());
            Assert.Equal(new[] { "ShowDependencyMessages" }, _view.Calls);
            Assert.Equal(new[] { "Project Management requires Job Cost. " + "You must apply the License File that includes this addition." }, _viewModel.GetDependencyWarnings());
        }

        [Fact]
        public void UpdateMobileLicenses_WritesTheAssignedUsersUnderTheirLicense()
        {
            OpenCompany("40404040", "Harbor Lane Builders");
            var row = new LicenseInfoRow { LicenseID = "JC" };
            row.MobileLicenseInfoList.Add(new MobileLicenseInfoRow { UserID = "jdoe" });
            _viewModel.LicenseInfoList = new ObservableCollection<LicenseInfoRow> { row };
            // The view model is marked dirty before the update; the test then expects the flag
            // cleared.
            _viewModel.MobileLicenseViewModel.IsDirty = true;

            _viewModel.UpdateMobileLicenses();

            // Exactly one assignment is read back, holding the license id and user id of the row.
            var stored = _mobile.ReadMobileUsers().Single();
            Assert.Equal("JC", stored.LicenseID);
            Assert.Equal("jdoe", stored.UserID);
            Assert.False(_viewModel.MobileLicenseViewModel.IsDirty);
            // The licence server granted no JC licence, so the assignment alone licenses no one.
            Assert.False(_mobile.IsMobileUserLicensed("JC", "jdoe"));
        }

        [Fact]
        public void MobileLicense_LicensesNoMoreUsersThanItsUses()
        {
            OpenCompany("40404040", "Harbor Lane Builders");
            // Adds a PJ License element with one use to licensing.xml before the refresh, so
            // RefreshAllData loads it as the mobile view model's only license.
            XElement store = XElement.Load(Path.Combine(_company, "License", "licensing.xml"));
            store.Add(new XElement("License", new XAttribute("Id", "PJ"), new XAttribute("Expiring", false), new XAttribute("UseCounted", true),
                new XAttribute("UseCount", 1), new XAttribute("TotalUseCount", 1)));
            store.Save(Path.Combine(_company, "License", "licensing.xml"));
            _viewModel.RefreshAllData();
            LicenseInfoRow pj = _viewModel.MobileLicenseViewModel.LicenseInfoList.Single();
            // Three users are assigned to a license that has a single use.
            foreach (string user in new[] { "ann", "bob", "cy" })
            {
                pj.MobileLicenseInfoList.Add(new MobileLicenseInfoRow { UserID = user });
            }

            _viewModel.MobileLicenseViewModel.IsDirty = true;
            _viewModel.UpdateMobileLicenses();

            // All three assignments are stored, but only ann, the first added, is licensed,
            // because the single use covers one user.
            Assert.Equal(3, _mobile.ReadMobileUsers().Count());
            Assert.True(_mobile.IsMobileUserLicensed("PJ", "ann"));
            Assert.False(_mobile.IsMobileUserLicensed("PJ", "bob"));
            Assert.False(_mobile.IsMobileUserLicensed("PJ", "cy"));
        }

        [Fact]
        public async Task MobileTab_ListsTheMobilePlatformsUsersAndOnlyMobileLicenses()
        {
            OpenCompany("40404040", "Harbor Lane Builders");
            // Writes mobileusers.xml with one user for the User fetch to list.
            new XElement("MobileUsers", new XElement("User", new XAttribute("Id", "jdoe"), new XAttribute("FirstName", "Jane"), new XAttribute("LastName", "Doe")))
                .Save(Path.Combine(_company, "License", "mobileusers.xml"));

            // FetchViewListAsync maps a list name to a fetch function; the User entry is invoked
            // and awaited, giving rows keyed by user id, each a map of field names to values.
            var users = await _viewModel.MobileLicenseViewModel.FetchViewListAsync["User"]();
            // Of the two licenses set, only JC is expected to remain, since the view model keeps
            // mobile licenses only.
            _viewModel.MobileLicenseViewModel.LicenseInfoList = new ObservableCollection<LicenseInfoRow>
            {
                new LicenseInfoRow { LicenseID = "GL" },
                new LicenseInfoRow { LicenseID = "JC" },
            };

            Assert.Equal("Jane", users["jdoe"]["FirstName"]);
            // Item1 of each mobile user entry is the user id.
            Assert.Equal("jdoe", _viewModel.MobileLicenseViewModel.MINOVIOMobileUsers.Single().Item1);
            Assert.Equal("JC", _viewModel.MobileLicenseViewModel.LicenseInfoList.Single().LicenseID);
        }
    }
}
