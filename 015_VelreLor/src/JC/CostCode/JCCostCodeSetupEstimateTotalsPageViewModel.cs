using System;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// The Estimate Totals page of the cost code setup window.
    /// </summary>
    [CLSCompliant(false)]
    public class JCCostCodeSetupEstimateTotalsPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page of the setup view model.
        /// </summary>
        public JCCostCodeSetupEstimateTotalsPageViewModel(JCCostCodeSetupViewModel setupViewModel)
            : base("Estimate Totals", "COSTCODE/estimate_totals.htm")
        {
            SetupViewModel = setupViewModel ?? throw new ArgumentNullException(nameof(setupViewModel));
        }

        /// <summary>The setup view model the page belongs to.</summary>
        public JCCostCodeSetupViewModel SetupViewModel { get; private set; }
    }
}
