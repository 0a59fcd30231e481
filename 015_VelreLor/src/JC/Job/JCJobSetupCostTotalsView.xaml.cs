/*
 * Code-behind for a job setup page. Once loaded, it stores its view model, sets a visual state
 * from UsingPeriods and shrinks two grid rows to zero height when periods are not used.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// Interaction logic for JCJobSetupCostTotalsView.xaml
    /// </summary>
    public partial class JCJobSetupCostTotalsView : UserControl
    {
        private JCJobSetupCostTotalsPageViewModel _vm;

        #region Methods

        public JCJobSetupCostTotalsView()
        {
            InitializeComponent();
        }

        private void OnHelpClick(object sender, RoutedEventArgs e)
        {
            // Show the program help topic
            var winHelp = new AccountingUI.WindowsHelp();
            var helpTopic = _vm.HelpTopic;
            winHelp.ShowHelp(JCSetup.Properties.Resources.IDS_JC_HELP_FILE, helpTopic);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            _vm = this.DataContext as JCJobSetupCostTotalsPageViewModel;

            // Configure initial states for the controls based on the layout defined by ELNETIA
            VisualStateManager.GoToState(this, _vm.UsingPeriods ? "UsingPeriods" : "NotUsingPeriods", false);
            if (!_vm.UsingPeriods)
            {
                // The chained assignment sets MaxHeight and then MinHeight to 0, which collapses
                // the row even if the markup gives it a minimum height.
                this.WeekToDateRow.MinHeight = this.WeekToDateRow.MaxHeight = 0;
                this.LastWeekRow.MinHeight = this.LastWeekRow.MaxHeight = 0;
            }
        }

        #endregion Methods
    }
}
