using System;
using System.Collections.Generic;
using System.Windows;
using Unity;
using VelreLor.AccountingUI.Interfaces;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JCSetup.Setup
{
    /// <summary>
    /// Base of the standard category and standard cost code launchers: opens the setup window of the view model the
    /// launcher builds over the host's nine data files (any failure is shown in a message box).
    /// </summary>
    [CLSCompliant(false)]
    public abstract class JCStandardSetupWindowLauncher
    {
        /// <summary>
        /// Launches the setup window over the host's data files and flags.
        /// </summary>
        public void LaunchSetupWindow(int jcmFileNum, int apmFileNum, int armFileNum, int cmmFileNum, int eqsFileNum,
            int prsFileNum, int prxFileNum, int txmFileNum, int glmFileNum, bool auditActive, bool usingJobRLS,
            bool blankSecurityIDValid, IEndTaskNotifier endTaskNotifier)
        {
            try
            {
                var fileNums = new Dictionary<string, int>
                {
                    { "MASTER.JCM", jcmFileNum }, { "MASTER.APM", apmFileNum }, { "MASTER.ARM", armFileNum },
                    { "MASTER.CMM", cmmFileNum }, { "SYSTEM.EQS", eqsFileNum }, { "SYSTEM.PRS", prsFileNum }, { "TAX.PRX", prxFileNum },
                    { "MASTER.TXM", txmFileNum }, { "MASTER.GLM", glmFileNum },
                };
                var container = JCSetupWindowHost.CreateContainer(fileNums, auditActive, usingJobRLS, blankSecurityIDValid);
                JCSetupWindowHost.Show(CreateViewModel(container), null, endTaskNotifier);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Builds and initializes the window's view model over the session's container.
        /// </summary>
        public abstract SetupViewModel CreateViewModel(IUnityContainer container);
    }
}
