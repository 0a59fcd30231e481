/*
 * Defines what a main-window view must provide to its view model. The view model drives it to lock
 * or unlock header info, report failed entitlement updates or server deauthorization, show
 * messages, errors and help, and toggle the wait cursor. The view in turn supplies license file
 * location, version hash and support ID, and answers modal prompts.
 */
using Sage.ELNETIA.Licensing.Interfaces;
using VelreLor.LicenseAdmin.Core;
using VelreLor.LicenseAdmin.ViewModels.ViewModels;

namespace VelreLor.LicenseAdmin.ViewModels.ViewModelViews
{
    public interface IMainWindowViewModelView
    {
        void LockDownHeaderInfo();

        void UnlockHeaderInfo();

        void DisplayUpdateEntitlementsResultError(PhoneHomeResult updateEntitlementsResult);

        void DisplayDeauthorizeLicenseServerResultError(DeauthorizeLicenseServerResult deauthorizeLicenseServerResult);

        void DisplaySystemID(string systemId);

        void ShowDependencyMessages();

        void Close();

        void ShowError(string message);

        void ShowMessage(string message);

        void ShowHelp(string helpTopic);

        string GetLicenseFileLocation();

        string GetVersionHash();

        string GetSupportID();

        /// <summary>
        /// Returns the user's answer to the deauthorize-server prompt as a bool.
        /// </summary>
        bool DisplayDeauthorizeServerMessage();

        /// <summary>
        /// Shows the message in the allocation window and returns which AllocationCountResult the
        /// user picked.
        /// </summary>
        AllocationCountResult DisplayUseAllocationWindow(string message);

        void DisplayAdvancedOptions();

        void CloseAdvancedOptions();

        void SetWaitCursor(bool on);

    }
}
