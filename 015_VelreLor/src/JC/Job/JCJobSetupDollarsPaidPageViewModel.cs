using System;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// The Dollars Paid page of the job setup window.
    /// </summary>
    [CLSCompliant(false)]
    public class JCJobSetupDollarsPaidPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page of the setup view model.
        /// </summary>
        public JCJobSetupDollarsPaidPageViewModel(JCJobSetupViewModel setupViewModel)
            : base("Dollars Paid", "JOB/dollars_paid.htm")
        {
            SetupViewModel = setupViewModel ?? throw new ArgumentNullException(nameof(setupViewModel));
        }

        /// <summary>The setup view model the page belongs to.</summary>
        public JCJobSetupViewModel SetupViewModel { get; private set; }
    }
}
