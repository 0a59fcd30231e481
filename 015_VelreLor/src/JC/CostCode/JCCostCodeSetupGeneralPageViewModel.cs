using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using VelreLor.JCSetup.Properties;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// The general page of the cost code setup window: the description, the cost account and the units.
    /// </summary>
    [CLSCompliant(false)]
    public class JCCostCodeSetupGeneralPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page of the setup view model.
        /// </summary>
        public JCCostCodeSetupGeneralPageViewModel(JCCostCodeSetupViewModel setupViewModel)
            : base("General", "COSTCODE/win_40403_add_new_cc.htm", "Description", "CostAccount", "CostUnitDescription")
        {
            SetupViewModel = setupViewModel ?? throw new ArgumentNullException(nameof(setupViewModel));
        }

        /// <summary>The setup view model the page belongs to.</summary>
        public JCCostCodeSetupViewModel SetupViewModel { get; private set; }

        /// <summary>True when the company uses categories (the page moves the cost grid).</summary>
        public bool UsingCategories
        {
            get { return SetupViewModel.UsingCategories; }
        }

        /// <summary>The cost account list of the F4 lookup.</summary>
        public Task<Dictionary<string, Dictionary<string, string>>> LoadCostAccountListItemsAsync()
        {
            return SetupViewModel.F4SharedSearch.LoadCostAccountListItemsAsync();
        }

        /// <summary>
        /// Takes the cost account the user picked when the list holds it, else sets the error of the field.
        /// </summary>
        public async Task ValidateCostAccountAsync(string costAccount)
        {
            Dictionary<string, Dictionary<string, string>> accounts = await LoadCostAccountListItemsAsync();
            if (String.IsNullOrEmpty(costAccount) || accounts.ContainsKey(costAccount))
            {
                ClearError("CostAccount");
                SetupViewModel.Model.CostAccount = costAccount;
                RaisePropertyChanged("CostAccount");
            }
            else
            {
                SetError("CostAccount", String.Format(CultureInfo.InvariantCulture, Resources.IDS_VALIDATION_GLACCOUNT_INVALID, costAccount));
            }
        }
    }
}
