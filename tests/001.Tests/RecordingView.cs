/*
 * Stands in as the main window view for the tests. Each action the view models ask for is appended
 * to Calls as a string, in call order, with any result or message after a space. Each question is
 * answered from a property the test sets beforehand. The tests compare Calls against these exact
 * strings, so changing one breaks their assertions.
 */
using System.Collections.Generic;
using Sage.ELNETIA.Licensing.Interfaces;
using VelreLor.LicenseAdmin.ViewModels;
using VelreLor.LicenseAdmin.ViewModels.ViewModelViews;

namespace VelreLor.LicenseAdmin.Tests
{
    /// <summary>
    /// A view that records what the view models ask of it and answers with set values.
    /// </summary>
    internal class RecordingView : IMainWindowViewModelView
    {
        /// <summary>
        /// Tests compare the whole sequence, so an extra or reordered call fails them as well.
        /// </summary>
        public List<string> Calls { get; } = new List<string>();

        /// <summary>
        /// Cancel unless a test sets another answer before the allocation question is asked.
        /// </summary>
        public AllocationCountResult Allocation { get; set; } = AllocationCountResult.Cancel;

        public string SupportId { get; set; }

        public string LicenseFile { get; set; }

        public string VersionHash { get; set; }

        public void LockDownHeaderInfo() => Calls.Add("LockDownHeaderInfo");

        public void UnlockHeaderInfo() => Calls.Add("UnlockHeaderInfo");

        public void DisplayUpdateEntitlementsResultError(PhoneHomeResult result) => Calls.Add("UpdateError " + result);

        public void DisplayDeauthorizeLicenseServerResultError(DeauthorizeLicenseServerResult result) => Calls.Add("DeauthorizeError " + result);

        public void DisplaySystemID(string systemId) => Calls.Add("SystemID " + systemId);

        public void ShowDependencyMessages() => Calls.Add("ShowDependencyMessages");

        public void Close() => Calls.Add("Close");

        public void ShowError(string message) => Calls.Add("Error " + message);

        public void ShowMessage(string message) => Calls.Add("Message " + message);

        public void ShowHelp(string helpTopic) => Calls.Add("Help " + helpTopic);

        public string GetLicenseFileLocation() => LicenseFile;

        public string GetVersionHash() => VersionHash;

        public string GetSupportID() => SupportId;

        public bool DisplayDeauthorizeServerMessage()
        {
            // The deauthorize confirmation is recorded and then answered yes.
            Calls.Add("DeauthorizeServerMessage");
            return true;
        }

        public AllocationCountResult DisplayUseAllocationWindow(string message)
        {
            Calls.Add("UseAllocationWindow");
            return Allocation;
        }

        public void DisplayAdvancedOptions() => Calls.Add("DisplayAdvancedOptions");

        public void CloseAdvancedOptions() => Calls.Add("CloseAdvancedOptions");

        /// <summary>
        /// Not recorded, so wait-cursor changes never appear in Calls.
        /// </summary>
        public void SetWaitCursor(bool on)
        {
        }
    }
}
