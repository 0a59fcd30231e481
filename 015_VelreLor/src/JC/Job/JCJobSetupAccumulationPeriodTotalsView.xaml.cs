using System.Windows;
using System.Windows.Controls;
using VelreLor.AccountingUI;
using VelreLor.JCSetup.Properties;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// Interaction logic for JCJobSetupAccumulationPeriodTotalsView.xaml
    /// </summary>
    public partial class JCJobSetupAccumulationPeriodTotalsView : UserControl
    {
        /// <summary>
        /// Set only by OnLoaded through an "as" cast. If the DataContext is of another type this
        /// stays null, and both handlers then dereference it.
        /// </summary>
        JCJobSetupAccumulationPeriodTotalsPageViewModel _vm = null;
        #region --- Constructor ---
        /// <summary>
        /// OnLoaded and OnHelpClick have to be wired in the XAML; this constructor only loads the
        /// markup.
        /// </summary>
        public JCJobSetupAccumulationPeriodTotalsView()
        {
            InitializeComponent();
        }
        #endregion

        #region --- Event Handlers ---

        #region OnHelpClick
        /// <summary>
        /// This method handles the display of the Period Accumulation Totals help page.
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
        /// This method handles the initial load of the Job Setup Period 
        /// Accumulation Totals view.
        /// </summary>
        /// <param name="sender">This parameter is the user control that raised the OnLoaded event.</param>
        /// <param name="e">This parameter is ignored since there is no information to glean.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Get the View Model
            _vm = this.DataContext as JCJobSetupAccumulationPeriodTotalsPageViewModel;

            // Determine which visual state to use based on the 
            // currently set flags on the view model
            VisualStateManager.GoToState(this, _vm.UsingPeriods ?
                                               "UsingPeriods" :
                                               "NotUsingPeriods", false);
            // When periods are not used, the labor and equipment period rows are forced to zero
            // height alongside the visual state switch. The change is one-way, since nothing here
            // sets the heights back.
            if (!_vm.UsingPeriods)
            {
                // Pinning both limits to 0 keeps the row collapsed even when it holds content.
                LaborPeriodRow.MinHeight = LaborPeriodRow.MaxHeight = 0;
                EquipmentPeriodRow.MinHeight = EquipmentPeriodRow.MaxHeight = 0;
            }
        }
        #endregion

        #endregion
    }
}
