using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using VelreLor.AccountingUI.CustomControls;
using VelreLor.JCSetup.Setup.QuickAdd.ViewModel;
using VelreLor.JCSetup.Properties;

namespace VelreLor.JCSetup.Setup.QuickAdd
{
    /// <summary>
    /// JobQuickAdd
    /// </summary>
    public partial class QuickAddJob : UserControl
    {
        private QuickAddJobViewModel _vm;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuickAddJob" /> class.
        /// </summary>
        public QuickAddJob()
        {
            // Created before InitializeComponent so the field is never null; the XAML-named
            // control then takes its place.
            glCostAccountPrefix = new F4Popup();
            InitializeComponent();
        }

       /// <summary>
       /// Called when [cost account prefix selected].
       /// </summary>
       /// <param name="sender">The sender.</param>
       /// <param name="e">The <see cref="MvvmInfrastructure.GenericEventArgs{string}"/> instance containing the event data.</param>
        private async void OnCostAccountPrefixSelected(object sender, MvvmInfrastructure.GenericEventArgs<string> e)
        {
            // Disabled while validation runs so a second selection cannot start overlapping
            // validation; finally re-enables it even on failure.
            glCostAccountPrefix.IsEnabled = false;

            try
            {
                await _vm.ValidateCostAccountPrefixAsync(e.Value);
            }
            catch (Exception ex)
            {
                // The message names the selected value; e.Value fills the resource string's
                // placeholder.
                string msg = String.Format(CultureInfo.InvariantCulture, VelreLor.JCSetup.Properties.Resources.IDS_VALIDATION_COSTACCOUNTPREFIX_INVALID, e.Value);
                _vm.OnHandleException(ex, msg);
            }
            finally
            {
                glCostAccountPrefix.IsEnabled = true;
            }
        }

        /// <summary>
        /// On Loaded for the QuickAddJobView
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Hook View's ViewModel
            //
            _vm = DataContext as QuickAddJobViewModel;

            // Hook View's F4Popup controls' FetchPopupListAsync delegate
            //    to ViewModel's code
            //
            glCostAccountPrefix.FetchPopupListAsync = _vm.LoadGLFullPrefixListItemsAsync;

            // Without job row-level security the security popup gets no list loader.
            if (_vm.JobRLSEnabled)
            {
                securityIDList.FetchPopupListAsync = _vm.LoadSecurityRolesListItemsAsync;
            }
        }

       /// <summary>
       /// Called when [security role selected].
       /// </summary>
       /// <param name="sender">The sender.</param>
       /// <param name="e">The <see cref="MvvmInfrastructure.GenericEventArgs{string}"/> instance containing the event data.</param>
        private async void OnSecurityRoleSelected(object sender, MvvmInfrastructure.GenericEventArgs<string> e)
        {
            securityIDList.IsEnabled = false;

            try
            {
                // Awaiting a completed task continues synchronously, so validation still starts on
                // the UI thread.
                await System.Threading.Tasks.Task.FromResult(0);
                await _vm.ValidateSecurityRoleAsync(e.Value);
            }
            catch (Exception ex)
            {
                string msg = String.Format(CultureInfo.InvariantCulture, VelreLor.JCSetup.Properties.Resources.IDS_VALIDATION_SECURITYID_INVALID, e.Value);
                _vm.OnHandleException(ex, msg);
            }
            finally
            {
                securityIDList.IsEnabled = true;
            }
        }
    }
}
