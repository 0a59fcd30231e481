using System;
using System.Windows.Forms;
using LicenseServer;
using VelreLor.LicenseAdmin.Core.Services;
using VelreLor.LicenseAdmin.Views;
using VelreLor.LicenseAdmin.ViewModels.ViewModels;

namespace Start
{
    /// <summary>Commands of part 001 (the License Admin program).</summary>
    internal static class LicenseAdminCommands
    {
        /// <summary>license-admin: opens the License Admin window over the company's licence store; prints the registration when it closes; a cancelled or refused logon is an error.</summary>
        [Command("license-admin", "")]
        private static int LicenseAdmin(string[] args)
        {
            if (Program.CompanyFolder == null)
            {
                throw new ArgumentException("license-admin needs the company data folder (--company).");
            }

            var licenseAdminService = new LicenseAdminService(Program.CompanyFolder, new LicenseServerClient());
            var viewModel = new MainWindowViewModel(licenseAdminService, new MobileLicenseService(Program.CompanyFolder, licenseAdminService));
            Application.EnableVisualStyles();
            var window = new MainWindow(viewModel);
            Application.Run(window);
            if (window.LogonRefused)
            {
                throw new UnauthorizedAccessException("The logon was cancelled or refused: License Admin needs an Application Administrator.");
            }

            Console.WriteLine(licenseAdminService.RegistrationInfo.ClientId + " " + licenseAdminService.RegistrationInfo.RegistrationName);
            return 0;
        }
    }
}
