/*
 * WPF code-behind for a job setup page that picks accounts-payable, general-ledger and tax-group
 * values through popup lookup controls. When the page loads it takes its view model from
 * DataContext, gives each lookup control a view-model method that loads its list, and sets visual
 * states from the view model's flags. Each selection handler disables its control, awaits the
 * matching view-model validation, sends any exception to SetupViewModel.OnHandleException with a
 * formatted message, and then enables the control again. Loaded must fire before any handler runs,
 * because _vm is only set there.
 */
using VelreLor.AccountingUI.CustomControls;
using VelreLor.AccountingUI;
using VelreLor.MvvmInfrastructure;
using System;
using System.Windows;
using System.Windows.Controls;
using C= VelreLor.JCSetup.Properties.Resources;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// Interaction logic for JCJobSetupAPandGLView.xaml
    /// </summary>
    public partial class JCJobSetupAPandGLView : UserControl
    {
        /// <summary>
        /// Set only in OnLoaded, so it is null until the control has loaded; OnHelpClick and every
        /// selection handler read it without a null check.
        /// </summary>
        private JCJobSetupAPandGLPageViewModel _vm;

        public JCJobSetupAPandGLView()
        {
            this.InitializeComponent();
        }

        private void OnHelpClick(Object sender, RoutedEventArgs e)
        {
            WindowsHelp helpWindow = new WindowsHelp();
            // The topic comes from the view model, so a click before Loaded throws a
            // NullReferenceException here.
            string helpTopic = _vm.HelpTopic;
            helpWindow.ShowHelp(C.IDS_JC_HELP_FILE, helpTopic);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {

            // The "as" cast gives null when DataContext is some other type, and then the next line
            // throws a NullReferenceException rather than an InvalidCastException.
            _vm = DataContext as JCJobSetupAPandGLPageViewModel;
            // Each control gets a view-model method group as its FetchPopupListAsync, so the view
            // holds no list data itself.
            apApprovalId.FetchPopupListAsync = _vm.LoadAPApprovalListItemsAsync;
            apBank.FetchPopupListAsync = _vm.LoadAPBankListItemsAsync;
            glCostOfSalesAccount.FetchPopupListAsync = _vm.LoadGLAccountListItemsAsync;
            glRevenueAccount.FetchPopupListAsync = _vm.LoadGLRevenueAccountListItemsAsync;
            glCostAccountPrefix.FetchPopupListAsync = _vm.LoadGLFullPrefixListItemsAsync;
            glCostAccount.FetchPopupListAsync = _vm.LoadCostAccountListItemsAsync;
            // All six tax-group controls share one loader and therefore show the same list; they
            // differ only in the validator their selection handler calls.
            otherTaxGroup.FetchPopupListAsync = _vm.LoadTaxGroupListItemsAsync;
            overheadTaxGroup.FetchPopupListAsync = _vm.LoadTaxGroupListItemsAsync;
            equipmentTaxGroup.FetchPopupListAsync = _vm.LoadTaxGroupListItemsAsync;
            subcontractTaxGroup.FetchPopupListAsync=_vm.LoadTaxGroupListItemsAsync;
            materialTaxGroup.FetchPopupListAsync = _vm.LoadTaxGroupListItemsAsync;
            laborTaxGroup.FetchPopupListAsync = _vm.LoadTaxGroupListItemsAsync;



            // These three state pairs are independent of one another; passing false moves to the
            // state without transition animations.
            VisualStateManager.GoToState(this, _vm.UsingCostAccount ? "CostAccountVisible" : "CostAccountHidden", false);
            VisualStateManager.GoToState(this, _vm.UsingCostAccountGroup ? "CostAccountGroupVisible" : "CostAccountGroupHidden", false);
            VisualStateManager.GoToState(this, _vm.UsingGLPrefix ? "UsingGLPrefix" : "NotUsingGLPrefix", false);

            // This block runs after the three calls above, so it overrides them: with
            // UsingCostAccount true but GLInterfaceActive false, the page still ends in
            // CostAccountHidden. "NotUsingGL" is only entered here, and nothing in this code
            // enters a matching visible state.
            if(!_vm.GLInterfaceActive)
            {
                VisualStateManager.GoToState(this, "CostAccountHidden", false);
                VisualStateManager.GoToState(this, "CostAccountGroupHidden", false);
                VisualStateManager.GoToState(this, "NotUsingGL", false);
                VisualStateManager.GoToState(this, "NotUsingGLPrefix", false);
            }
        }

        /// <summary>
        /// Disabling the control stops a second selection while validation is pending. Because the
        /// handler is async void, the catch keeps validation errors from escaping onto the
        /// dispatcher, and the finally enables the control again whether validation succeeds or
        /// fails.
        /// </summary>
        private async void OnApprovalSelected(object sender, GenericEventArgs<string> e)
        {
            apApprovalId.IsEnabled = false;
            try
            {
                await _vm.ValidateApprovalAsync(e.Value);
            }
            catch (Exception exception)
            {
                // The rejected value is placed into the resource message with invariant-culture
                // formatting, so the text does not depend on the user's locale.
                var strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, C.IDS_VALIDATION_APPROVALID_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(exception, strMessage);
            }
            finally
            {
                apApprovalId.IsEnabled = true;
            }
        }

        /// <summary>
        /// Same disable, validate, report and enable sequence as the approval handler, but for the
        /// bank lookup and its own message.
        /// </summary>
        private async void OnBankSelected(object sender, GenericEventArgs<string> e)
        {
            apBank.IsEnabled = false;
            try
            {
                await _vm.ValidateBankAsync(e.Value);
            }
            catch (Exception exception)
            {
                var strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, C.IDS_VALIDATION_BANKACCOUNT_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(exception, strMessage);
            }
            finally
            {
                apBank.IsEnabled = true;
            }
        }

        /// <summary>
        /// Cost of sales validates through ValidateGLAccountAsync and reports failure with the
        /// general GL-account message.
        /// </summary>
        private async void OnCostOfSalesAccountSelected(object sender, GenericEventArgs<string> e)
        {
            glCostOfSalesAccount.IsEnabled = false;
            try
            {
                await _vm.ValidateGLAccountAsync(e.Value);
            }
            catch (Exception exception)
            {
                var strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, C.IDS_VALIDATION_GLACCOUNT_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(exception, strMessage);
            }
            finally
            {
                glCostOfSalesAccount.IsEnabled= true;
            }
        }

        /// <summary>
        /// Revenue has its own validator and message, unlike the cost-of-sales and cost-account
        /// handlers, which share one message.
        /// </summary>
        private async void OnRevenueAccountSelected(object sender, GenericEventArgs<string> e)
        {
            glRevenueAccount.IsEnabled = false;
            try
            {
                await _vm.ValidateRevenueAccountAsync(e.Value);
            }
            catch (Exception exception)
            {
                var strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, C.IDS_VALIDATION_REVENUEACCOUNT_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(exception, strMessage);
            }
            finally
            {
                glRevenueAccount.IsEnabled = true;
            }
        }

        /// <summary>
        /// Uses the same IDS_VALIDATION_GLACCOUNT_INVALID message as cost of sales, so the user
        /// sees the same text whichever of the two fields fails.
        /// </summary>
        private async void OnCostAccountSelected(object sender, GenericEventArgs<string> e)
        {
            glCostAccount.IsEnabled = false;
            try
            {
                await _vm.ValidateCostAccountAsync(e.Value);
            }
            catch (Exception exception)
            {
                var strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, C.IDS_VALIDATION_GLACCOUNT_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(exception, strMessage);
            }
            finally
            {
                glCostAccount.IsEnabled = true;
            }
        }

        /// <summary>
        /// The prefix control loads its list from LoadGLFullPrefixListItemsAsync, but its selection
        /// is checked by ValidateCostAccountPrefixAsync.
        /// </summary>
        private async void OnCostAccountPrefixSelected(object sender, GenericEventArgs<string> e)
        {
            glCostAccountPrefix.IsEnabled = false;
            try
            {
                await _vm.ValidateCostAccountPrefixAsync(e.Value);
            }
            catch (Exception exception)
            {
                var strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, C.IDS_VALIDATION_COSTACCOUNTPREFIX_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(exception, strMessage);
            }
            finally
            {
                glCostAccountPrefix.IsEnabled = true;
            }
        }

        /// <summary>
        /// From here on, the six tax-group handlers all format IDS_TAXGROUP_INVALID, so the error
        /// text tells the user which value failed but not which category it was entered in.
        /// </summary>
        private async void OnOtherTaxGroupSelected(object sender, GenericEventArgs<string> e)
        {
            otherTaxGroup.IsEnabled = false;
            try
            {
                await _vm.ValidateOtherTaxGroupAsync(e.Value);
            }
            catch (Exception exception)
            {
                var strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, C.IDS_TAXGROUP_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(exception, strMessage);
            }
            finally
            {
                otherTaxGroup.IsEnabled = true;
            }
        }

        /// <summary>
        /// Only the validator differs from the other tax-group handlers, so the view model decides
        /// how an overhead group is checked.
        /// </summary>
        private async void OnOverheadTaxGroupSelected(object sender, GenericEventArgs<string> e)
        {
            overheadTaxGroup.IsEnabled = false;
            try
            {
                await _vm.ValidateOverheadTaxGroupAsync(e.Value);
            }
            catch (Exception exception)
            {
                var strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, C.IDS_TAXGROUP_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(exception, strMessage);
            }
            finally
            {
                overheadTaxGroup.IsEnabled = true;
            }
        }

        private async void OnEquipmentTaxGroupSelected(object sender, GenericEventArgs<string> e)
        {
            equipmentTaxGroup.IsEnabled = false;
            try
            {
                await _vm.ValidateEquipmentTaxGroupAsync(e.Value);
            }
            catch (Exception exception)
            {
                var strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, C.IDS_TAXGROUP_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(exception, strMessage);
            }
            finally
            {
                equipmentTaxGroup.IsEnabled = true;
            }
        }

        /// <summary>
        /// Disabling only this control leaves the other tax-group lookups usable while this
        /// validation runs.
        /// </summary>
        private async void OnSubcontractTaxGroupSelected(object sender, GenericEventArgs<string> e)
        {
            subcontractTaxGroup.IsEnabled = false;
            try
            {
                await _vm.ValidateSubcontractTaxGroupAsync(e.Value);
            }
            catch (Exception exception)
            {
                var strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, C.IDS_TAXGROUP_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(exception, strMessage);
            }
            finally
            {
                subcontractTaxGroup.IsEnabled = true;
            }
        }

        private async void OnMaterialTaxGroupSelected(object sender, GenericEventArgs<string> e)
        {
            materialTaxGroup.IsEnabled = false;
            try
            {
                await _vm.ValidateMaterialTaxGroupAsync(e.Value);
            }
            catch (Exception exception)
            {
                var strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, C.IDS_TAXGROUP_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(exception, strMessage);
            }
            finally
            {
                materialTaxGroup.IsEnabled = true;
            }
        }

        /// <summary>
        /// Last handler in the set; a new lookup control added to this page needs a loader wired in
        /// OnLoaded and a handler like this one.
        /// </summary>
        private async void OnLaborTaxGroupSelected(object sender, GenericEventArgs<string> e)
        {
            laborTaxGroup.IsEnabled = false;
            try
            {
                await _vm.ValidateLaborTaxGroupAsync(e.Value);
            }
            catch (Exception exception)
            {
                var strMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, C.IDS_TAXGROUP_INVALID, e.Value);
                _vm.SetupViewModel.OnHandleException(exception, strMessage);
            }
            finally
            {
                // Runs even when the error handler throws, so the control is never left disabled
                // by a failed validation.
                laborTaxGroup.IsEnabled = true;
            }
        }

    }
}
