using System;
using Unity;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.JCSetup.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JC.StandardCostCode
{
    /// <summary>
    /// Opens the standard cost code setup window over the host's data files (any failure is shown in a message box).
    /// </summary>
    [CLSCompliant(false)]
    public class JCStandardCostCodeSetupWindowLauncher : JCStandardSetupWindowLauncher, IJCStandardCostCodeSetupWindowLauncher
    {
        /// <inheritdoc/>
        public override SetupViewModel CreateViewModel(IUnityContainer container)
        {
            // A company that uses categories sets up its standard cost codes with their categories.
            var viewModel = container.Resolve<IJCMasterService>().CategoryUsage != JCCategoryUsage.NotUsed
                ? new JCStandardCostCodeWithCategorySetupViewModel(container)
                : new JCStandardCostCodeSetupViewModel(container);
            viewModel.InitializeModel();
            return viewModel;
        }
    }
}
