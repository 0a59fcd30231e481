using System;
using Unity;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JC.StandardCostCode
{
    /// <summary>
    /// The standard cost code setup window's view model for a company that uses categories: the plain one with
    /// its own search bar.
    /// </summary>
    [CLSCompliant(false)]
    public class JCStandardCostCodeWithCategorySetupViewModel : JCStandardCostCodeSetupViewModel
    {
        /// <summary>
        /// Creates the view model over the session's container.
        /// </summary>
        public JCStandardCostCodeWithCategorySetupViewModel(IUnityContainer container)
            : base(container)
        {
        }

        /// <inheritdoc/>
        protected override SetupSearchViewModel CreateSearchViewModel()
        {
            return new JCStandardCostCodeWithCategorySetupSearchViewModel(this);
        }
    }
}
