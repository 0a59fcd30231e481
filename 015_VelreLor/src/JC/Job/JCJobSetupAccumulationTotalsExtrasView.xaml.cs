using System.Windows;
using System.Windows.Controls;
using VelreLor.AccountingUI;
using VelreLor.JCSetup.Properties;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// Interaction logic for JCJobSetupAccumulationTotalsExtrasView.xaml
    /// </summary>
    public partial class JCJobSetupAccumulationTotalsExtrasView : UserControl
    {
        /// <summary>
        /// Assigned in OnLoaded; the help handler needs it to be non-null, so a help click before
        /// Loaded, or with a DataContext of another type, would dereference null.
        /// </summary>
        JCJobSetupAccumulationTotalsExtrasPageViewModel _vm = null;
        #region --- Constructor ---
        /// <summary>
        /// Handler wiring lives in the XAML that InitializeComponent loads, since the handlers
        /// below are private.
        /// </summary>
        public JCJobSetupAccumulationTotalsExtrasView()
        {
            InitializeComponent();
        }
        #endregion

        #region --- Event Handlers ---

        #region OnHelpClick
        /// <summary>
        /// This method handles the display of the User Defined Extra Accumulations help page.
        /// </summary>
        /// <param name="sender">This parameter is the user control that raised the help event.</param>
        /// <param name="e">This parameter is ignored since there is no information to glean.</param>
        private void OnHelpClick(object sender, RoutedEventArgs e)
        {
            //  Create the Windows Help Viewer to display context Windows Help information
            WindowsHelp objWindowsHelp = new WindowsHelp();

            //  Get the topic that would be displayed from the current view model
            string strTopic = _vm.HelpTopic;

            //  Display the Windows Help information
            objWindowsHelp.ShowHelp(
                VelreLor.JCSetup.Properties.Resources.IDS_JC_HELP_FILE,     // For the help filename
                strTopic                        // For which topic to show
                );
        }
        #endregion

        #region OnLoaded
        /// <summary>
        /// This method handles the initial load of the Job Setup Extra Accumulation Totals view.
        /// </summary>
        /// <param name="sender">This parameter is the user control that raised the OnLoaded event.</param>
        /// <param name="e">This parameter is ignored since there is no information to glean.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // This view has no period rows to adjust, so loading only captures the view model that
            // the help handler reads its topic from.
            _vm = this.DataContext as JCJobSetupAccumulationTotalsExtrasPageViewModel;
        }
        #endregion

        #endregion

    }
}
