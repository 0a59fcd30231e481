/*
 * Code-behind for a job setup page that caches its view model on load, picks the periods visual
 * state from it, and collapses two rows when periods are off.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// Interaction logic for JCJobSetupCostTotalsExtrasView.xaml
    /// </summary>
    public partial class JCJobSetupCostTotalsExtrasView : UserControl
    {
        private JCJobSetupCostTotalsExtrasPageViewModel _vm;

        #region Methods

        public JCJobSetupCostTotalsExtrasView()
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
            _vm = this.DataContext as JCJobSetupCostTotalsExtrasPageViewModel;

            // Configure initial states for the controls based on the layout defined by ELNETIA
            VisualStateManager.GoToState(this, _vm.UsingPeriods ? "UsingPeriods" : "NotUsingPeriods", false);
            if (!_vm.UsingPeriods)
            {
                // Setting MaxHeight to 0 hides the row, and MinHeight is set to 0 as well so no
                // minimum from the markup can keep it open. When periods are on, the rows keep
                // their markup sizes.
                this.WeekToDateRow.MinHeight = this.WeekToDateRow.MaxHeight = 0;
                this.LastWeekRow.MinHeight = this.LastWeekRow.MaxHeight = 0;
            }
        }

        #endregion Methods
    }
}
