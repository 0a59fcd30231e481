/*
 * Code-behind for a job setup page: on load it caches the view model from DataContext, and its
 * help button shows that view model's topic from the shared help file.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// Interaction logic for JCJobSetupDollarsPaidView.xaml
    /// </summary>
    public partial class JCJobSetupDollarsPaidView : UserControl
    {
        private JCJobSetupDollarsPaidPageViewModel _vm;

        #region Methods

        public JCJobSetupDollarsPaidView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only works after OnLoaded, since that is where _vm is assigned.
        /// </summary>
        private void OnHelpClick(object sender, RoutedEventArgs e)
        {
            // Show the program help topic
            var winHelp = new AccountingUI.WindowsHelp();
            var helpTopic = _vm.HelpTopic;
            winHelp.ShowHelp(JCSetup.Properties.Resources.IDS_JC_HELP_FILE, helpTopic);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            _vm = this.DataContext as JCJobSetupDollarsPaidPageViewModel;
        }

        #endregion Methods
    }
}
