using System.Windows;
using System.Windows.Controls;
using VelreLor.AccountingUI;
using VelreLor.JCSetup.Properties;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// Interaction logic for JCJobSetupAccumulationPeriodTotalsExtrasView.xaml
    /// </summary>
    public partial class JCJobSetupAccumulationPeriodTotalsExtrasView : UserControl
    {
        #region --- Private member variables ---
        /// <summary>
        /// Set only by OnLoaded from the DataContext; OnHelpClick reads HelpTopic from it, so that
        /// handler depends on the view having loaded first.
        /// </summary>
        JCJobSetupAccumulationPeriodTotalsExtrasPageViewModel _vm = null;
        #endregion

        #region --- Constructor ---
        /// <summary>
        /// The Loaded and help-click handlers are private and are not attached here, so the XAML
        /// that InitializeComponent loads is where they must be hooked up.
        /// </summary>
        public JCJobSetupAccumulationPeriodTotalsExtrasView()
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
        /// This method handles the initial load of the Job Setup Extra Period 
        /// Accumulation Totals view.
        /// </summary>
        /// <param name="sender">This parameter is the user control that raised the OnLoaded event.</param>
        /// <param name="e">This parameter is ignored since there is no information to glean.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Get the View Model
            _vm = this.DataContext as JCJobSetupAccumulationPeriodTotalsExtrasPageViewModel;

            // Determine which visual state to use based on the 
            // currently set flags on the view model
            VisualStateManager.GoToState(this, _vm.UsingPeriods ?
                                               "UsingPeriods" :
                                               "NotUsingPeriods", false);
            // The visual state alone does not collapse these rows, so their heights are pinned to
            // zero as well. Because MaxHeight is 0, the rows stay empty whatever they contain, and
            // nothing here restores them if UsingPeriods later becomes true.
            if (!_vm.UsingPeriods)
            {
                // Setting MinHeight and MaxHeight to the same 0 gives the row no room to grow.
                LaborPeriodRow.MinHeight = LaborPeriodRow.MaxHeight = 0;
                EquipmentPeriodRow.MinHeight = EquipmentPeriodRow.MaxHeight = 0;
            }
        }
        #endregion

        #endregion
    }
}
