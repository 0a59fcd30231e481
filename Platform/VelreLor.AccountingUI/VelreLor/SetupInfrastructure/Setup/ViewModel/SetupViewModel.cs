using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.SetupInfrastructure.Setup.ViewModel
{
    /// <summary>
    /// Base of the setup windows' view models: the record's pages, the page shown, the window's state (busy,
    /// dirty, loaded, new record) and the messages the window shows.
    /// </summary>
    public abstract class SetupViewModel : ValidatableViewModelBase
    {
        private readonly ObservableCollection<ISetupPageViewModel> _pageViews = new ObservableCollection<ISetupPageViewModel>();
        private ISetupPageViewModel _currentPageView;
        private SetupContentViewModel _contentViewModel;
        private bool _isDirty;
        private bool _isLoaded;
        private bool _isNewRecord;
        private bool _isBusy;
        private ArrayList _links = new ArrayList();
        private string _title;
        private string _message;

        /// <summary>The pages of the record.</summary>
        public ObservableCollection<ISetupPageViewModel> PageViews
        {
            get { return _pageViews; }
        }

        /// <summary>The page shown.</summary>
        public ISetupPageViewModel CurrentPageView
        {
            get { return _currentPageView; }
            set
            {
                _currentPageView = value;
                RaisePropertyChanged("CurrentPageView");
            }
        }

        /// <summary>The window's content area.</summary>
        public SetupContentViewModel ContentViewModel
        {
            get { return _contentViewModel; }
            set
            {
                _contentViewModel = value;
                RaisePropertyChanged("ContentViewModel");
            }
        }

        /// <summary>The search bar of the window (null when it has none).</summary>
        public SetupSearchViewModel SearchViewModel { get; protected set; }

        /// <summary>The window showing the view model (null while none does).</summary>
        public ISetupViewModelView View { get; set; }

        /// <summary>True when the record has unsaved changes.</summary>
        public virtual bool IsDirty
        {
            get { return _isDirty; }
            set
            {
                _isDirty = value;
                RaisePropertyChanged("IsDirty");
            }
        }

        /// <summary>True when a record is loaded.</summary>
        public virtual bool IsLoaded
        {
            get { return _isLoaded; }
            set
            {
                _isLoaded = value;
                RaisePropertyChanged("IsLoaded");
            }
        }

        /// <summary>True when the loaded record is new (not yet saved).</summary>
        public bool IsNewRecord
        {
            get { return _isNewRecord; }
            set
            {
                _isNewRecord = value;
                RaisePropertyChanged("IsNewRecord");
            }
        }

        /// <summary>True while the view model works.</summary>
        public bool IsBusy
        {
            get { return _isBusy; }
        }

        /// <summary>The record's attachments.</summary>
        public virtual ArrayList Links
        {
            get { return _links; }
            set { _links = value; }
        }

        /// <summary>True when the record takes attachments.</summary>
        public bool SupportsAttachments { get; set; }

        /// <summary>The window's title.</summary>
        public virtual string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>The last message or error shown to the user.</summary>
        public string Message
        {
            get { return _message; }
        }

        /// <summary>Loads what the window shows at first.</summary>
        public virtual Task InitializeViewModelAsync()
        {
            return Task.FromResult(0);
        }

        /// <summary>Sets the state of the window's buttons after the record changed.</summary>
        public virtual void ResetSetupButtons()
        {
        }

        /// <summary>Sets or clears the busy state.</summary>
        public void SetBusy(bool state)
        {
            _isBusy = state;
            RaisePropertyChanged("IsBusy");
        }

        /// <summary>Shows an error with the message.</summary>
        public void OnHandleException(Exception ex, string message)
        {
            Trace.WriteLine(ex);
            OnShowMessage(ex == null ? message : String.Format(CultureInfo.CurrentCulture, "{0}\n{1}", message, ex.Message));
        }

        /// <summary>Shows a message.</summary>
        public void OnShowMessage(string message)
        {
            _message = message;
            RaisePropertyChanged("Message");
        }

        /// <summary>Asks the user to confirm; without a window nothing is confirmed.</summary>
        public bool OnShowConfirmationDialog(string title, string message)
        {
            return View != null && View.ShowConfirmationDialog(title, message);
        }

        /// <summary>Gives the audit name and text of a property: its name and its value as text.</summary>
        public Tuple<string, string> FormatValueForAudit(string propertyName, object value)
        {
            return Tuple.Create(propertyName, Convert.ToString(value, CultureInfo.CurrentCulture));
        }
    }
}
