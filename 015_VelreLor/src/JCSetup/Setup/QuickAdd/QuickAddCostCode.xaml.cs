using System.Windows;
using System.Windows.Controls;
using VelreLor.JCSetup.Setup.QuickAdd.ViewModel;

namespace VelreLor.JCSetup.Setup.QuickAdd
{
    /// <summary>
    /// Interaction logic for QuickAddCostCode.xaml
    /// </summary>
    public partial class QuickAddCostCode : UserControl
    {
        /// <summary>
        /// The viewmodel for the quick add cost code view.
        /// </summary>
        private QuickAddCostCodeViewModel _viewModel;

        public QuickAddCostCode()
        {
            // This attaches the OnLoaded handler declared in the XAML, so it must run before the
            // control is shown.
            InitializeComponent();
        }

        /// <summary>
        /// Loads the view.
        /// </summary>
        /// <param name="sender">The parameter is not used.</param>
        /// <param name="e">The parameter is not used.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            //  Grab the viewmodel
            _viewModel = this.DataContext as QuickAddCostCodeViewModel;

            // Setting the context locally pins it to this control, so later changes to the
            // parent's context no longer flow down. If the inherited context is not a
            // QuickAddCostCodeViewModel, the cast gives null and this clears it.
            DataContext = _viewModel;
        }
    }
}
