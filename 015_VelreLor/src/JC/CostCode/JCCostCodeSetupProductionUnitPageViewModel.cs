using System;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// The Production Unit page of the cost code setup window.
    /// </summary>
    [CLSCompliant(false)]
    public class JCCostCodeSetupProductionUnitPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page of the setup view model.
        /// </summary>
        public JCCostCodeSetupProductionUnitPageViewModel(JCCostCodeSetupViewModel setupViewModel)
            : base("Production Unit", "COSTCODE/production_unit.htm", "ProductionUnitDesc")
        {
            SetupViewModel = setupViewModel ?? throw new ArgumentNullException(nameof(setupViewModel));
        }

        /// <summary>The setup view model the page belongs to.</summary>
        public JCCostCodeSetupViewModel SetupViewModel { get; private set; }
    }
}
