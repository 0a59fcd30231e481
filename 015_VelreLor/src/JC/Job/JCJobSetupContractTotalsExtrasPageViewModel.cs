using System;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// The Contract Totals page of the job setup window.
    /// </summary>
    [CLSCompliant(false)]
    public class JCJobSetupContractTotalsExtrasPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page of the setup view model.
        /// </summary>
        public JCJobSetupContractTotalsExtrasPageViewModel(JCJobSetupViewModel setupViewModel)
            : base("Contract Totals", "JOB/contract_totals.htm")
        {
            SetupViewModel = setupViewModel ?? throw new ArgumentNullException(nameof(setupViewModel));
        }

        /// <summary>The setup view model the page belongs to.</summary>
        public JCJobSetupViewModel SetupViewModel { get; private set; }
    }
}
