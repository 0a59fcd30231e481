using System.Windows;
using System.Windows.Controls;
using VelreLor.AccountingUI.Interfaces;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.SetupInfrastructure.Setup
{
    /// <summary>
    /// The modeless setup window: shows the setup view model's current page (its look comes from the merged
    /// template dictionary) and loads the view model when it opens.
    /// </summary>
    public class SetupWindow : Window, ISetupViewModelView
    {
        private readonly SetupViewModel _viewModel;

        /// <summary>
        /// Creates the window of the setup view model; the host's notifier is kept for the end of the task.
        /// </summary>
        public SetupWindow(SetupViewModel viewModel, IEndTaskNotifier endTaskNotifier)
        {
            _viewModel = viewModel;
            EndTaskNotifier = endTaskNotifier;
            DataContext = viewModel;
            Title = viewModel.Title;
            viewModel.View = this;
            var content = new ContentControl();
            content.SetBinding(ContentControl.ContentProperty, "CurrentPageView");
            Content = content;
            Loaded += async (sender, e) => await _viewModel.InitializeViewModelAsync();
        }

        /// <summary>The host's notifier.</summary>
        public IEndTaskNotifier EndTaskNotifier { get; private set; }

        /// <summary>Asks the user with a Yes/No message box.</summary>
        public bool ShowConfirmationDialog(string title, string message)
        {
            return MessageBox.Show(this, message, title, MessageBoxButton.YesNo) == MessageBoxResult.Yes;
        }

        /// <summary>Closes the window.</summary>
        public void CloseWindow(bool result)
        {
            Close();
        }
    }
}
