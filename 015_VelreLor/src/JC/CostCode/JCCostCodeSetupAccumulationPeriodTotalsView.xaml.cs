/*
 * Code-behind for the accumulation period totals control: OnLoaded captures the page view model
 * from DataContext into _vm, and OnHelpClick later reads its HelpTopic to open the JC help file at
 * that topic.
 */
using System.Windows;
using System.Windows.Controls;

using VelreLor.AccountingUI;

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// Interaction logic for JCCostCodeSetupAccumulationPeriodTotalsView.xaml
    /// </summary>
    public partial class JCCostCodeSetupAccumulationPeriodTotalsView : UserControl
    {
        #region Private Data Members
        /// <summary>
        /// Stays null until OnLoaded runs, and also when DataContext is not this page view model
        /// type.
        /// </summary>
        JCCostCodeSetupAccumulationPeriodTotalsPageViewModel _vm = null;
        #endregion //Private Data Members

        #region Construction
        public JCCostCodeSetupAccumulationPeriodTotalsView()
        {
            InitializeComponent();
        }

        void OnHelpClick(object sender, RoutedEventArgs e)
        {
            WindowsHelp wh = new WindowsHelp();
            // Reads the topic through _vm, so this handler depends on OnLoaded having stored a
            // view model first.
            string HelpTopic = _vm.HelpTopic;
            wh.ShowHelp(VelreLor.JCSetup.Properties.Resources.IDS_JC_HELP_FILE, HelpTopic);
        }

        #endregion //Construction

        #region Event Handlers
        /// <summary>
        /// Event handler for when this user control is loaded
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            _vm = this.DataContext as JCCostCodeSetupAccumulationPeriodTotalsPageViewModel;
            if (_vm == null)
                return;          
        }
        #endregion //Event Handlers
    }
}
