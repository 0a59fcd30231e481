using System;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// The Cost Totals page of the cost code setup window.
    /// </summary>
    [CLSCompliant(false)]
    public class JCCostCodeSetupCostTotalsPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page of the setup view model.
        /// </summary>
        public JCCostCodeSetupCostTotalsPageViewModel(JCCostCodeSetupViewModel setupViewModel)
            : base("Cost Totals", "COSTCODE/cost_totals.htm")
        {
            SetupViewModel = setupViewModel ?? throw new ArgumentNullException(nameof(setupViewModel));
        }

        /// <summary>The setup view model the page belongs to.</summary>
        public JCCostCodeSetupViewModel SetupViewModel { get; private set; }

        /// <summary>True when the company tracks labor or equipment units (the page shows the unit columns).</summary>
        public bool ShowUnits
        {
            get { return SetupViewModel.TrackingUnits; }
        }
    }
}
