using System.Windows;
using System.Windows.Controls;
using VelreLor.AccountingUI;
using VelreLor.JCSetup.Properties;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// Interaction logic for JCJobSetupAccumulationTotalsView.xaml
    /// </summary>
    public partial class JCJobSetupAccumulationTotalsView : UserControl
    {
        /// <summary>
        /// Holds the view model captured on Loaded; OnHelpClick reads HelpTopic from it without a
        /// null check.
        /// </summary>
        JCJobSetupAccumulationTotalsPageViewModel _vm = null;

        #region --- Constructor ---
        /// <summary>
        /// The private event handlers below are attached from the XAML loaded by
        /// InitializeComponent.
        /// </summary>
        public JCJobSetupAccumulationTotalsView()
        {
            InitializeComponent();
        }
        #endregion

        #region --- Event Handlers ---

        #region OnHelpClick
        /// <summary>
        /// This method handles the display of the Accumulation Totals help page.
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
        /// This method handles the initial load of the Job Setup Accumulation Totals view.
        /// </summary>
        /// <param name="sender">This parameter is the user control that raised the OnLoaded event.</param>
        /// <param name="e">This parameter is ignored since there is no information to glean.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Captured here rather than in the constructor because the DataContext is read at
            // Loaded time. If it is not this view model type, _vm is null and a help click would
            // fail.
            _vm = this.DataContext as JCJobSetupAccumulationTotalsPageViewModel;
        }
        #endregion

        #endregion

    }
}
