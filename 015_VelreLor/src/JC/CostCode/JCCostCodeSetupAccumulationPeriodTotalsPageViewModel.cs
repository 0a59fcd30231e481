using System;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// The Accumulation Period Totals page of the cost code setup window.
    /// </summary>
    [CLSCompliant(false)]
    public class JCCostCodeSetupAccumulationPeriodTotalsPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page of the setup view model.
        /// </summary>
        public JCCostCodeSetupAccumulationPeriodTotalsPageViewModel(JCCostCodeSetupViewModel setupViewModel)
            : base("Accumulation Period Totals", "COSTCODE/accumulation_period_totals.htm")
        {
            SetupViewModel = setupViewModel ?? throw new ArgumentNullException(nameof(setupViewModel));
        }

        /// <summary>The setup view model the page belongs to.</summary>
        public JCCostCodeSetupViewModel SetupViewModel { get; private set; }
    }
}
