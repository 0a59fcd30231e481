using System;
using Unity;
using VelreLor.JCSetup.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JC.StandardCategory
{
    /// <summary>
    /// Opens the standard category setup window over the host's data files (any failure is shown in a message box).
    /// </summary>
    [CLSCompliant(false)]
    public class JCStandardCategorySetupWindowLauncher : JCStandardSetupWindowLauncher, IJCStandardCategorySetupWindowLauncher
    {
        /// <inheritdoc/>
        public override SetupViewModel CreateViewModel(IUnityContainer container)
        {
            var viewModel = new JCStandardCategorySetupViewModel(container);
            viewModel.InitializeModel();
            return viewModel;
        }
    }
}
