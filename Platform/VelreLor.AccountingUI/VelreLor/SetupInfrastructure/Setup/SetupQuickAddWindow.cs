using System.Windows;
using System.Windows.Controls;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.SetupInfrastructure.Setup
{
    /// <summary>
    /// The quick-add dialog: shows the quick-add view model (its look comes from the merged template dictionary);
    /// the dialog's result is true when the record was added.
    /// </summary>
    public class SetupQuickAddWindow : Window, ISetupViewModelView
    {
        private readonly SetupViewModel _viewModel;

        /// <summary>
        /// Creates the dialog of the quick-add view model.
        /// </summary>
        public SetupQuickAddWindow(SetupViewModel viewModel)
        {
            _viewModel = viewModel;
            DataContext = viewModel;
            Title = viewModel.Title;
            viewModel.View = this;
            Content = new ContentControl { Content = viewModel };
            Loaded += async (sender, e) => await _viewModel.InitializeViewModelAsync();
        }

        /// <summary>Asks the user with a Yes/No message box.</summary>
        public bool ShowConfirmationDialog(string title, string message)
        {
            return MessageBox.Show(this, message, title, MessageBoxButton.YesNo) == MessageBoxResult.Yes;
        }

        /// <summary>Closes the dialog with the result.</summary>
        public void CloseWindow(bool result)
        {
            DialogResult = result;
        }
    }
}
