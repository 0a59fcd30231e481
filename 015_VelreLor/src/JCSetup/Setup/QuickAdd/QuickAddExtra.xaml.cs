using System.Windows;
using System.Windows.Controls;
using VelreLor.JCSetup.Setup.QuickAdd.ViewModel;

namespace VelreLor.JCSetup.Setup.QuickAdd
{
    /// <summary>
    /// Interaction logic for QuickAddExtra.xaml
    /// </summary>
    public partial class QuickAddExtra : UserControl
    {
        /// <summary>
        /// The viewModel for the quick add extra view.
        /// </summary>
        private QuickAddExtraViewModel _vm;

        public QuickAddExtra()
        {
            // This attaches the OnLoaded handler declared in the XAML.
            InitializeComponent();
        }

        /// <summary>
        /// Called when view is loaded.
        /// </summary>
        /// <param name="sender">The parameter is not used.</param>
        /// <param name="e">The parameter is not used.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again each time the view re-enters the tree, so this re-reads the
            // current context. The field stays null when the context is not a
            // QuickAddExtraViewModel.
            _vm = DataContext as QuickAddExtraViewModel;
        }
    }
}
