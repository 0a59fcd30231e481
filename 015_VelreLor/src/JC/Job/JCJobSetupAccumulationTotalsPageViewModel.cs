using System;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// The Accumulation Totals page of the job setup window.
    /// </summary>
    [CLSCompliant(false)]
    public class JCJobSetupAccumulationTotalsPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page of the setup view model.
        /// </summary>
        public JCJobSetupAccumulationTotalsPageViewModel(JCJobSetupViewModel setupViewModel)
            : base("Accumulation Totals", "JOB/accumulation_totals.htm")
        {
            SetupViewModel = setupViewModel ?? throw new ArgumentNullException(nameof(setupViewModel));
        }

        /// <summary>The setup view model the page belongs to.</summary>
        public JCJobSetupViewModel SetupViewModel { get; private set; }
    }
}
