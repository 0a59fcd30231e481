using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using VelreLor.AccountingUI.Interfaces;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.SetupInfrastructure.Setup
{
    /// <summary>
    /// The modeless setup window: the search bar's key entries (Enter loads the key), the list of pages, the
    /// current page (its look comes from the merged template dictionary), the last message, and Save and Delete
    /// bound to the view model's commands; it loads the view model when it opens.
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
            var search = new WrapPanel();
            foreach (SetupSearchItemViewModel item in viewModel.SearchViewModel == null ? new List<SetupSearchItemViewModel>() : viewModel.SearchViewModel.SearchItems)
            {
                var key = new TextBox { MaxLength = item.MaxLength, MinWidth = 80 };
                key.SetBinding(TextBox.TextProperty, new Binding(item.DisplayField) { Mode = BindingMode.OneWay });
                key.KeyDown += async (sender, e) =>
                {
                    if (e.Key == Key.Enter)
                    {
                        await item.LoadSelectionAsync(key.Text);
                    }
                };
                var description = new TextBlock { Margin = new Thickness(4), MinWidth = 120 };
                description.SetBinding(TextBlock.TextProperty, item.DescriptionField);
                search.Children.Add(new Label { Content = item.Name });
                search.Children.Add(key);
                search.Children.Add(description);
            }

            var pages = new ListBox { DisplayMemberPath = "Name" };
            pages.SetBinding(ItemsControl.ItemsSourceProperty, "PageViews");
            pages.SetBinding(Selector.SelectedItemProperty, "ContentViewModel.CurrentPageView");
            var message = new TextBlock { Margin = new Thickness(4) };
            message.SetBinding(TextBlock.TextProperty, "Message");
            var commands = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            commands.Children.Add(message);
            commands.Children.Add(CommandButton("Save", "SaveCommand"));
            commands.Children.Add(CommandButton("Delete", "DeleteCommand"));
            var content = new ContentControl();
            content.SetBinding(ContentControl.ContentProperty, "ContentViewModel.CurrentPageView");
            DockPanel.SetDock(search, Dock.Top);
            DockPanel.SetDock(commands, Dock.Bottom);
            DockPanel.SetDock(pages, Dock.Left);
            Content = new DockPanel { Children = { search, commands, pages, content } };
            Loaded += async (sender, e) => await _viewModel.InitializeViewModelAsync();
        }

        /// <summary>The host's notifier.</summary>
        public IEndTaskNotifier EndTaskNotifier { get; private set; }

        /// <summary>
        /// A button bound to the view model's command of the path. The commands do not tell when they may run, so
        /// each change of the view model binds the command anew and the button asks it again.
        /// </summary>
        private Button CommandButton(string text, string commandPath)
        {
            var button = new Button { Content = text, Margin = new Thickness(4), MinWidth = 75 };
            button.SetBinding(ButtonBase.CommandProperty, commandPath);
            _viewModel.PropertyChanged += (sender, e) =>
            {
                BindingOperations.ClearBinding(button, ButtonBase.CommandProperty);
                button.SetBinding(ButtonBase.CommandProperty, commandPath);
            };
            return button;
        }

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
