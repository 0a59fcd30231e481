using System;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// The Contract Info page of the cost code setup window.
    /// </summary>
    [CLSCompliant(false)]
    public class JCCostCodeSetupContractInfoPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page of the setup view model.
        /// </summary>
        public JCCostCodeSetupContractInfoPageViewModel(JCCostCodeSetupViewModel setupViewModel)
            : base("Contract Info", "COSTCODE/contract_info.htm")
        {
            SetupViewModel = setupViewModel ?? throw new ArgumentNullException(nameof(setupViewModel));
        }

        /// <summary>The setup view model the page belongs to.</summary>
        public JCCostCodeSetupViewModel SetupViewModel { get; private set; }
    }
}
