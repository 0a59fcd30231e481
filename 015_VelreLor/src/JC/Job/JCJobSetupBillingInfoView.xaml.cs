/*
 * Code-behind for a job setup billing page. It gives three popup lists their item loaders from the
 * view model, and it validates each selected customer, tax group or revenue account through that
 * view model. It also switches visual states between the contract and quick-bill layouts. OnLoaded
 * caches the view model in _vm and attaches the option handlers, and every later handler reads
 * _vm. A validation failure becomes a message built from the selected value and goes to the setup
 * view model's exception handler.
 */
using VelreLor.AccountingUI.CustomControls;
using VelreLor.MvvmInfrastructure;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// Interaction logic for JCJobSetupBillingInfoView.xaml
    /// </summary>
    public partial class JCJobSetupBillingInfoView : UserControl
    {
        /// <summary>
        /// Set from DataContext in OnLoaded and read by every later handler, so none of them can
        /// work before the control has loaded.
        /// </summary>
        private JCJobSetupBillingInfoPageViewModel _vm;

        #region Methods

        public JCJobSetupBillingInfoView()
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
            _vm = this.DataContext as JCJobSetupBillingInfoPageViewModel;

            // Configure f4lists
            arCustomerList.FetchPopupListAsync = _vm.LoadCustomerListItemsAsync;
            txTaxGroupList.FetchPopupListAsync = _vm.LoadTaxGroupListItemsAsync;
            glRevenueAccountList.FetchPopupListAsync = _vm.LoadRevenueAccountListItemsAsync;

            // Configure initial states for the controls based on the layout defined by ELNETIA
            if (_vm.BillingMethod == (short)Job.JCJobBillingMethodEnum.QuickBill)
            {
                // Passing false jumps straight to each state without transition animations. Two
                // state groups are set here: the billing layout and the finance charge layout.
                VisualStateManager.GoToState(this, "UseQuickBill", false);
                VisualStateManager.GoToState(this, _vm.UsingFinanceCharges ? "UsingFinanceCharges" : "NotUsingFinanceCharges", false);
            }
            else
            {
                VisualStateManager.GoToState(this, "UseContracts", false);
                // Under contracts the finance charge layout is forced off, whatever
                // _vm.UsingFinanceCharges holds.
                VisualStateManager.GoToState(this, "NotUsingFinanceCharges", false);
            }

            // Configure events
            this.optContracts.Checked += OnContractsChecked;
            // Attached only after the initial states are set, so any Checked raised earlier by the
            // option buttons is not handled and cannot override the layout chosen above.
            this.optQuickBill.Checked += OnQuickBillChecked;
        }

        private async void OnARCustomerSelected(object sender, GenericEventArgs<string> e)
        {
            // Disabling the list while the awaited validation runs stops a second selection from
            // starting a parallel validation. The finally block re-enables it whether validation
            // succeeds or throws.
            arCustomerList.IsEnabled = false;

            try
            {
                await _vm.ValidateARCustomerAsync(e.Value);
            }
            catch (Exception ex)
            {
                // The resource text is formatted with the selected value using the invariant
                // culture, and the exception itself goes along to the setup view model for
                // handling.
                var errorMessage = string.Format(CultureInfo.InvariantCulture, JCSetup.Properties.Resources.IDS_INVALID_CUSTOMER, e.Value);
                _vm.SetupViewModel.OnHandleException(ex, errorMessage);
            }
            finally
            {
                arCustomerList.IsEnabled = true;
            }
        }

        private async void OnARTaxGroupSelected(object sender, GenericEventArgs<string> e)
        {
            txTaxGroupList.IsEnabled = false;

            try
            {
                await _vm.ValidateARTaxGroupAsync(e.Value);
            }
            catch (Exception ex)
            {
                var errorMessage = string.Format(CultureInfo.InvariantCulture, JCSetup.Properties.Resources.IDS_TAXGROUP_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(ex, errorMessage);
            }
            finally
            {
                txTaxGroupList.IsEnabled = true;
            }
        }

        private async void OnRevenueAccountSelected(object sender, GenericEventArgs<string> e)
        {
            glRevenueAccountList.IsEnabled = false;

            try
            {
                await _vm.ValidateRevenueAccountAsync(e.Value);
            }
            catch (Exception ex)
            {
                var errorMessage = string.Format(CultureInfo.InvariantCulture, JCSetup.Properties.Resources.IDS_VALIDATION_REVENUEACCOUNT_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(ex, errorMessage);
            }
            finally
            {
                glRevenueAccountList.IsEnabled = true;
            }
        }

        private void OnQuickBillChecked(object sender, RoutedEventArgs e)
        {
            VisualStateManager.GoToState(this, "UseQuickBill", false);
            // The finance charge state is read from _vm on each check, so it reflects the current
            // value rather than the one seen at load.
            VisualStateManager.GoToState(this, _vm.UsingFinanceCharges ? "UsingFinanceCharges" : "NotUsingFinanceCharges", false);
        }

        private void OnContractsChecked(object sender, RoutedEventArgs e)
        {
            VisualStateManager.GoToState(this, "UseContracts", false);
            VisualStateManager.GoToState(this, "NotUsingFinanceCharges", false);
        }

        private void OnPercentageChecked(object sender, RoutedEventArgs e)
        {
            txtPercentage.Focus();
        }

        private void OnFlatRateChecked(object sender, RoutedEventArgs e)
        {
            txtFlatRate.Focus();
        }

        private void OnBothChecked(object sender, RoutedEventArgs e)
        {
            txtPercentage.Focus();
        }

        #endregion Methods
    }
}
