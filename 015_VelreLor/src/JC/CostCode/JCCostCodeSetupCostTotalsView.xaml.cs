using System.Windows;
using System.Windows.Controls;

using VelreLor.AccountingUI;

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// Interaction logic for JCCostCodeSetupCostTotalsView.xaml
    /// </summary>
    public partial class JCCostCodeSetupCostTotalsView : UserControl
    {
        #region Private Data Members
        /// <summary>
        /// Stays null until OnLoaded finds a DataContext of the page view model type.
        /// </summary>
        JCCostCodeSetupCostTotalsPageViewModel _vm = null;
        #endregion //Private Data Members

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="JCCostCodeSetupCostTotalsView"/> class.
        /// </summary>
        public JCCostCodeSetupCostTotalsView()
        {
            InitializeComponent();
        }

        void OnHelpClick(object sender, RoutedEventArgs e)
        {
            WindowsHelp wh = new WindowsHelp();
            // The help topic comes from the view model, so the page can only show help after
            // OnLoaded has assigned _vm.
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
            // Any other DataContext type leaves _vm null, so no unit handling is wired up.
            _vm = this.DataContext as JCCostCodeSetupCostTotalsPageViewModel;
            if (_vm == null)
                return;

            // Only ShowUnits changes switch the unit layout, and other property notifications are
            // ignored.
            _vm.PropertyChanged += (_, p) =>
            {
                if (p.PropertyName == nameof(_vm.ShowUnits))
                {
                    HandleUnits(p.PropertyName);
                }
            };
            // Applies the current ShowUnits value once, because the handler above only runs on
            // later changes.
            HandleUnits(nameof(_vm.ShowUnits));
        }
        #endregion Event Handlers

        #region Private Methods
        /// <summary>
        /// Handles the properties of controls on this view that need to be updated if there is any change in ShowUnits
        /// </summary>
        /// <param name="proprtyName">Property that changed</param>
        private void HandleUnits(string proprtyName)
        {
            // Callers pass the property name, so any name other than ShowUnits leaves the layout
            // unchanged.
            if (proprtyName == nameof(_vm.ShowUnits))
            {
                if (_vm.ShowUnits)
                {
                    // The state names come from nameof on named elements, so they must match the
                    // visual state names declared in the XAML.
                    VisualStateManager.GoToElementState(layoutGrid, nameof(ShowUnits), true);
                }
                else
                {
                    VisualStateManager.GoToElementState(layoutGrid, nameof(HideUnits), true);
                }
            }
        }
        #endregion //Private Methods
    }
}
