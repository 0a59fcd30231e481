using System;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// The Accumulation Period Totals page of the job setup window.
    /// </summary>
    [CLSCompliant(false)]
    public class JCJobSetupAccumulationPeriodTotalsPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page of the setup view model.
        /// </summary>
        public JCJobSetupAccumulationPeriodTotalsPageViewModel(JCJobSetupViewModel setupViewModel)
            : base("Accumulation Period Totals", "JOB/accumulation_period_totals.htm")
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
