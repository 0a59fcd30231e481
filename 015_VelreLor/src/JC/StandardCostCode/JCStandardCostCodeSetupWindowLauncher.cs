using System;
using System.Collections.Generic;
using System.Windows;
using Unity;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingUI.Interfaces;
using VelreLor.JCSetup.Setup;

namespace VelreLor.JC.StandardCostCode
{
    /// <summary>
    /// Opens the standard cost code setup window over the host's data files (any failure is shown in a message box).
    /// </summary>
    [CLSCompliant(false)]
    public class JCStandardCostCodeSetupWindowLauncher : IJCStandardCostCodeSetupWindowLauncher
    {
        /// <inheritdoc/>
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

                // A company that uses categories sets up its standard cost codes with their categories.
                if (container.Resolve<IJCMasterService>().CategoryUsage != JCCategoryUsage.NotUsed)
                {
                    var viewModel = new JCStandardCostCodeWithCategorySetupViewModel(container);
                    viewModel.InitializeModel();
                    JCSetupWindowHost.Show(viewModel, null, endTaskNotifier);
                }
                else
                {
                    var viewModel = new JCStandardCostCodeSetupViewModel(container);
                    viewModel.InitializeModel();
                    JCSetupWindowHost.Show(viewModel, null, endTaskNotifier);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
