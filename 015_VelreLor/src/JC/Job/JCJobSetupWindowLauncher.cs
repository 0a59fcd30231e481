/*
 * Collects the host's data file numbers under their file names, builds a job setup view model over
 * a container made from them and the audit and security flags, and shows its window; any exception
 * along the way ends up in a message box instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using VelreLor.AccountingUI.Interfaces;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// Opens the job setup window over the host's data files (any failure is shown in a message box).
    /// </summary>
    [CLSCompliant(false)]
    public class JCJobSetupWindowLauncher : IJCJobSetupWindowLauncher
    {
        /// <inheritdoc/>
        public void LaunchSetupWindow(int jcmFileNum, int abmFileNum, int apmFileNum, int armFileNum, int cmmFileNum, int eqsFileNum,
            int prsFileNum, int prxFileNum, int txmFileNum, int glmFileNum, int pjmFileNum, bool auditActive, bool usingJobRLS,
            bool blankSecurityIDValid, IEndTaskNotifier endTaskNotifier)
        {
            try
            {
                var fileNums = new Dictionary<string, int>
                {
                    { "MASTER.JCM", jcmFileNum }, { "MASTER.ABM", abmFileNum }, { "MASTER.APM", apmFileNum }, { "MASTER.ARM", armFileNum },
                    { "MASTER.CMM", cmmFileNum }, { "SYSTEM.EQS", eqsFileNum }, { "SYSTEM.PRS", prsFileNum }, { "TAX.PRX", prxFileNum },
                    { "MASTER.TXM", txmFileNum }, { "MASTER.GLM", glmFileNum }, { "MASTER.PJM", pjmFileNum },
                };
                var viewModel = new JCJobSetupViewModel(JCSetupWindowHost.CreateContainer(fileNums, auditActive, usingJobRLS, blankSecurityIDValid));
                // Builds the pages and search bar, so it must run before Show displays the window.
                viewModel.InitializeModel();
                JCSetupWindowHost.Show(viewModel, null, endTaskNotifier);
            }
            catch (Exception e)
            {
                // Only the message is shown, and the window is not opened.
                MessageBox.Show(e.Message);
            }
        }
    }
}
