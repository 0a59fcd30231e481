using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.SetupInfrastructure.Setup.ViewModel
{
    /// <summary>
    /// The content area of a setup window: its layout name and the page it shows.
    /// </summary>
    public class SetupContentViewModel : ValidatableViewModelBase
    {
        private ISetupPageViewModel _currentPageView;

        /// <summary>
        /// Creates the content of the setup view model's window.
        /// </summary>
        public SetupContentViewModel(SetupViewModel setupViewModel)
        {
            SetupViewModel = setupViewModel;
        }

        /// <summary>
        /// The setup view model the content belongs to.
        /// </summary>
        public SetupViewModel SetupViewModel { get; private set; }

        /// <summary>
        /// The layout name ("Tabbed" and so on).
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The page shown.
        /// </summary>
        public ISetupPageViewModel CurrentPageView
        {
            get { return _currentPageView; }
            set
            {
                _currentPageView = value;
                RaisePropertyChanged("CurrentPageView");
            }
        }
    }
}
