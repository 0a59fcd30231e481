/*
 * Code-behind for the receivables setup control, which opens the job cost help file at the view
 * model's help topic. The view model is read from DataContext once, on Loaded, and kept in _vm for
 * OnHelpClick, which needs it to be set first.
 */
using VelreLor.AccountingUI;
using System.Windows;
using System.Windows.Controls;

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// Interaction logic for JCCostCodeSetupReceivablesView.xaml
    /// </summary>
    public partial class JCCostCodeSetupReceivablesView : UserControl
    {
        /*****************************************************************************************
        **
        **  Jobcost Constructors
        **  ====================
        **
        ******************************************************************************************/
        #region CONSTRUCTOR
        public JCCostCodeSetupReceivablesView()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handler(s)
        private void OnHelpClick(object sender, RoutedEventArgs e)
        {
            var wHelp = new WindowsHelp();
            string helpFile = _vm.HelpTopic;
            // The help file name comes from the setup resources, while the topic inside that file
            // comes from the view model.
            wHelp.ShowHelp(VelreLor.JCSetup.Properties.Resources.IDS_JC_HELP_FILE, helpFile);
        }

        #endregion

        private JCCostCodeSetupReceivablesPageViewModel _vm;

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            _vm = this.DataContext as JCCostCodeSetupReceivablesPageViewModel;
        }


    }
}
