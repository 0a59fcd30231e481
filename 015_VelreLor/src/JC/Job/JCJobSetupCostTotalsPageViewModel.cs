using System;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// The Cost Totals page of the job setup window.
    /// </summary>
    [CLSCompliant(false)]
    public class JCJobSetupCostTotalsPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page of the setup view model.
        /// </summary>
        public JCJobSetupCostTotalsPageViewModel(JCJobSetupViewModel setupViewModel)
            : base("Cost Totals", "JOB/cost_totals.htm")
        {
            SetupViewModel = setupViewModel ?? throw new ArgumentNullException(nameof(setupViewModel));
        }

        /// <summary>The setup view model the page belongs to.</summary>
        public JCJobSetupViewModel SetupViewModel { get; private set; }

        /// <summary>True when the company accumulates by period (the page shows the period rows).</summary>
        public bool UsingPeriods
        {
            get { return SetupViewModel.UsingPeriods; }
        }
    }
}
