using System.Runtime.CompilerServices;
using VelreLor.SetupInfrastructure.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JCSetup.Setup
{
    /// <summary>
    /// The quick-add dialog of the key lookups, in a step of its own so that the lookups hold no window type
    /// (they then run where WPF cannot, as long as the user is not asked to add the key).
    /// </summary>
    public partial class F4SharedSearch
    {
        /// <summary>
        /// Shows the quick-add dialog of the view model with the quick-add template; true when the record was added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ShowQuickAddDialog(SetupViewModel quickAddViewModel)
        {
            var setupWindow = new SetupQuickAddWindow(quickAddViewModel);

            var resources = JCSetupLauncher.GetResourceDictionary("QuickAddTemplate.baml");
            if (resources != null)
            {
                setupWindow.Resources.MergedDictionaries.Add(resources);
            }

            return setupWindow.ShowDialog() == true;
        }
    }
}
