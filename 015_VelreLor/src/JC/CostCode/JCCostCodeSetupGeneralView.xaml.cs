/*
 * Code-behind for the general cost code setup control. On load it takes the page view model from
 * DataContext, gives the cost account popup list a loader from that model, and arranges the layout
 * by the model's UsingCategories flag. Picking a cost account runs async validation through the
 * model, with errors sent to the setup view model, and the date picker gets a lenient text parser.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls;
using VelreLor.AccountingUI;
using VelreLor.AccountingUI.CustomControls;
using VelreLor.MvvmInfrastructure;
using Sage.Windows.Forms.AOF;

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// Interaction logic for JCCostCodeSetupGeneralView.xaml
    /// </summary>
    public partial class JCCostCodeSetupGeneralView : UserControl
    {
        #region Private Data Members
        JCCostCodeSetupGeneralPageViewModel _vm = null;
        #endregion //Private Data Members

        #region Construction
        public JCCostCodeSetupGeneralView()
        {
            InitializeComponent();
        }

        void OnHelpClick(object sender, RoutedEventArgs e)
        {
            WindowsHelp wh = new WindowsHelp();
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
            _vm = this.DataContext as JCCostCodeSetupGeneralPageViewModel;
            if (_vm == null)
                return;

            //Cost Account List
            glCostAccountList.FetchPopupListAsync = _vm.LoadCostAccountListItemsAsync;

            //Toggles layout based on Usage of Categories setting
            if (_vm.UsingCategories)
            {
                // With categories in use, the ShiftLeft state is entered and CostGrid moves to
                // column 0 of row 4 spanning four columns; otherwise the Normal state puts it in
                // column 2 of row 5, one column wide.
                VisualStateManager.GoToElementState(layoutGrid, nameof(ShiftLeft), true);
                Grid.SetColumn(CostGrid, 0);
                Grid.SetColumnSpan(CostGrid, 4);
                Grid.SetRow(CostGrid, 4);
            }
            else
            {
                VisualStateManager.GoToElementState(layoutGrid, nameof(Normal), true);
                Grid.SetColumn(CostGrid, 2);
                Grid.SetColumnSpan(CostGrid, 1);
                Grid.SetRow(CostGrid, 5);
            }
        }

        private async void OnCostAccountSelected(object sender, GenericEventArgs<string> e)
        {
            // Disables the list while validation awaits so another selection cannot start
            // meanwhile; the finally block re-enables it whether validation succeeds or throws.
            glCostAccountList.IsEnabled = false;
            try
            {
                await _vm.ValidateCostAccountAsync(e.Value);
            }
            catch (Exception ex)
            {
                // Any exception from validation is caught here, which keeps it from escaping this
                // async void handler; the message embeds the chosen account value, formatted with
                // invariant culture.
                string errorMsg = String.Format(CultureInfo.InvariantCulture, VelreLor.JCSetup.Properties.Resources.IDS_VALIDATION_REVENUEACCOUNT_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(ex, errorMsg);
            }
            finally
            {
                glCostAccountList.IsEnabled = true;
            }
        }

        /// <summary>
        /// Used to allow for user to Enter a date(without all numbers) in dateTimePicker
        /// </summary>
        private void radDateTimePicker_ParseDateTimeValue(object sender, ParseDateTimeEventArgs args)
        {
            // Input is lowercased before parsing; a DateParser.Parse result of DateTime.MinValue
            // is treated as failure, and then args is left untouched.
            DateTime dateTime = DateParser.Parse(args.TextToParse.ToLower());
            if (dateTime != DateTime.MinValue)
            {
                args.Result = dateTime;
                args.IsParsingSuccessful = true;
            }
        }
        #endregion //Event Handlers
    }
}
