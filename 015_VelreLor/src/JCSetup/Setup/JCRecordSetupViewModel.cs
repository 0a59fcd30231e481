using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.JCSetup.Properties;
using VelreLor.MvvmInfrastructure.Commands;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JCSetup.Setup
{
    /// <summary>
    /// Base of the JC setup windows' view models: loads a record by its key (a key not on file starts a new
    /// record), saves it (add or update, audited when audit activity is on), deletes it after the user confirms,
    /// and keeps the record as loaded to tell whether it changed.
    /// </summary>
    [CLSCompliant(false)]
    public abstract class JCRecordSetupViewModel<TModel, TKey> : JCSetupViewModelBase<TKey>, IJCViewModel
        where TModel : class
    {
        private TModel _model;
        private TModel _originalModel;
        private Func<TModel, TKey> _keyOf;
        private Func<TKey, TModel> _createRecord;
        private Func<TKey, Task<TModel>> _getRecord;
        private Func<TModel, Task> _addRecord;
        private Func<TModel, Task> _updateRecord;
        private Func<TKey, Task> _removeRecord;
        private Func<TKey, IList<Tuple<string, string>>, Task> _auditAdded;
        private Func<TKey, IList<Tuple<string, string, string>>, Task> _auditChanged;
        private Func<TKey, IList<Tuple<string, string>>, Task> _auditRemoved;

        /// <summary>
        /// Creates the view model over the session's container (its services and the flags the launcher registers).
        /// </summary>
        protected JCRecordSetupViewModel(IUnityContainer container)
        {
            Container = container ?? throw new ArgumentNullException(nameof(container));
            AuditActivityActive = container.Resolve<bool>("auditActive");
            CustomDescriptionService = container.Resolve<ICustomDescriptionService>();
            ApplicationStatusService = container.Resolve<IApplicationStatusService>();
            F4SharedSearch = new F4SharedSearch(container, this);
            SaveCommand = new AsyncRelayCommand(async delegate { await SaveRecordAsync(); }, delegate { return IsLoaded; });
            DeleteCommand = new AsyncRelayCommand(async delegate { await DeleteRecordAsync(); }, delegate { return IsLoaded && !IsNewRecord; });
        }

        /// <summary>The session's container.</summary>
        public IUnityContainer Container { get; private set; }

        /// <summary>The F4 lists and key lookups.</summary>
        public F4SharedSearch F4SharedSearch { get; private set; }

        /// <summary>The company's terms.</summary>
        protected ICustomDescriptionService CustomDescriptionService { get; private set; }

        /// <summary>The installed applications and the user's rights.</summary>
        protected IApplicationStatusService ApplicationStatusService { get; private set; }

        /// <summary>True when changes are audited.</summary>
        public bool AuditActivityActive { get; private set; }

        /// <summary>True when the user administers the application.</summary>
        public bool CurrentUserIsApplicationAdministrator
        {
            get { return ApplicationStatusService.CurrentUserIsApplicationAdministrator(); }
        }

        /// <summary>Saves the record.</summary>
        public AsyncRelayCommand SaveCommand { get; private set; }

        /// <summary>Deletes the record.</summary>
        public AsyncRelayCommand DeleteCommand { get; private set; }

        /// <summary>The record shown (null while none is loaded).</summary>
        public TModel Model
        {
            get { return _model; }
            private set
            {
                _model = value;
                RaisePropertyChanged("Model");
            }
        }

        /// <summary>The record as loaded from the file.</summary>
        protected TModel OriginalModel
        {
            get { return _originalModel; }
        }

        /// <inheritdoc/>
        protected override EntityBase<TKey> EntityBaseModel
        {
            get { return Model as EntityBase<TKey>; }
        }

        /// <summary>True when a record is loaded.</summary>
        public override bool IsLoaded
        {
            get { return Model != null; }
        }

        /// <summary>True when the new record is shown or a value of the loaded record differs from the file's.</summary>
        public override bool IsDirty
        {
            get
            {
                return Model != null && (IsNewRecord || (OriginalModel != null && typeof(TModel).GetProperties()
                    .Where(p => p.CanRead && (p.PropertyType.IsValueType || p.PropertyType == typeof(string)))
                    .Any(p => !Equals(p.GetValue(Model, null), p.GetValue(OriginalModel, null)))));
            }
        }

        /// <summary>
        /// Builds the window's pages and search bar.
        /// </summary>
        public void InitializeModel()
        {
            PageViews.Clear();
            foreach (ISetupPageViewModel page in CreatePages())
            {
                PageViews.Add(page);
            }

            CurrentPageView = PageViews.FirstOrDefault();
            ContentViewModel = new SetupContentViewModel(this) { Name = "Tabbed", CurrentPageView = CurrentPageView };
            SearchViewModel = CreateSearchViewModel();
        }

        /// <summary>Initializes every page.</summary>
        public override async Task InitializeViewModelAsync()
        {
            foreach (ISetupPageViewModel page in PageViews.ToList())
            {
                await page.InitializeViewModelAsync();
            }
        }

        /// <summary>
        /// Loads the record of the key; a key not on file starts a new record of that key.
        /// </summary>
        protected async Task LoadRecordAsync(TKey key)
        {
            SetBusy(true);
            try
            {
                TModel model = await _getRecord(key);
                if (model == null)
                {
                    _originalModel = null;
                    IsNewRecord = true;
                    Model = _createRecord(key);
                }
                else
                {
                    _originalModel = await _getRecord(key);
                    IsNewRecord = false;
                    Model = model;
                }

                RegisterAuditChanges();
                await OnRecordLoadedAsync();
                RaisePropertyChanged("IsLoaded");
            }
            catch (Exception ex)
            {
                OnHandleException(ex, string.Format(Resources.IDS_LOAD_FAILED, Title));
            }
            finally
            {
                SetBusy(false);
            }
        }

        /// <summary>
        /// Saves the record: adds a new one or updates the loaded one, and audits the values when audit activity is
        /// on. Gives false when a page has an error or the save fails.
        /// </summary>
        public async Task<bool> SaveRecordAsync()
        {
            if (Model == null)
            {
                return false;
            }

            if (PageViews.OfType<ValidatableViewModelBase>().Any(page => page.HasError))
            {
                OnShowMessage(Resources.IDS_VALIDATION_FAILED);
                return false;
            }

            SetBusy(true);
            try
            {
                TKey key = _keyOf(Model);
                if (IsNewRecord)
                {
                    await _addRecord(Model);
                    if (AuditActivityActive)
                    {
                        await _auditAdded(key, GetAddAuditValues(Model));
                    }
                }
                else
                {
                    await _updateRecord(Model);
                    if (AuditActivityActive)
                    {
                        await _auditChanged(key, GetUpdateAuditValues(OriginalModel, Model));
                    }
                }

                _originalModel = await _getRecord(key);
                IsNewRecord = false;
                return true;
            }
            catch (Exception ex)
            {
                OnHandleException(ex, Resources.IDS_SAVE_FAILED);
                return false;
            }
            finally
            {
                SetBusy(false);
            }
        }

        /// <summary>
        /// Deletes the loaded record once the user confirms, audits the deleted values when audit activity is on, and
        /// clears the window. Gives false when nothing was deleted.
        /// </summary>
        public async Task<bool> DeleteRecordAsync()
        {
            if (Model == null || IsNewRecord || !OnConfirm(Resources.IDS_DELETE_CONFIRM_TITLE, Resources.IDS_DELETE_CONFIRM_MESSAGE))
            {
                return false;
            }

            SetBusy(true);
            try
            {
                TKey key = _keyOf(Model);
                await _removeRecord(key);
                if (AuditActivityActive)
                {
                    await _auditRemoved(key, GetDeleteAuditValues(OriginalModel));
                }

                _originalModel = null;
                Model = null;
                IsNewRecord = false;
                RaisePropertyChanged("IsLoaded");
                return true;
            }
            catch (Exception ex)
            {
                OnHandleException(ex, Resources.IDS_DELETE_FAILED);
                return false;
            }
            finally
            {
                SetBusy(false);
            }
        }

        /// <summary>
        /// Registers each model property a page formats for the audit under the first such page.
        /// </summary>
        private void RegisterAuditChanges()
        {
            AuditChanges.Clear();
            foreach (var property in typeof(TModel).GetProperties())
            {
                object value = property.GetValue(Model, null);
                ISetupPageViewModel page = PageViews.FirstOrDefault(p => Formats(p, property.Name, value));
                if (page != null)
                {
                    AuditChanges[property.Name] = page;
                }
            }
        }

        /// <summary>True when the page formats the property for the audit (a page that cannot format it yet does not).</summary>
        private static bool Formats(ISetupPageViewModel page, string propertyName, object value)
        {
            try
            {
                return page.FormatValueForAudit(propertyName, value) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The window's pages.</summary>
        protected abstract IEnumerable<ISetupPageViewModel> CreatePages();

        /// <summary>The window's search bar.</summary>
        protected abstract SetupSearchViewModel CreateSearchViewModel();

        /// <summary>
        /// Hands in how the record is keyed and made new, and the service calls that read, add, update, delete and
        /// audit it.
        /// </summary>
        protected void UseRecordService(Func<TModel, TKey> keyOf, Func<TKey, TModel> createRecord, Func<TKey, Task<TModel>> getRecord,
            Func<TModel, Task> addRecord, Func<TModel, Task> updateRecord, Func<TKey, Task> removeRecord,
            Func<TKey, IList<Tuple<string, string>>, Task> auditAdded, Func<TKey, IList<Tuple<string, string, string>>, Task> auditChanged,
            Func<TKey, IList<Tuple<string, string>>, Task> auditRemoved)
        {
            _keyOf = keyOf;
            _createRecord = createRecord;
            _getRecord = getRecord;
            _addRecord = addRecord;
            _updateRecord = updateRecord;
            _removeRecord = removeRecord;
            _auditAdded = auditAdded;
            _auditChanged = auditChanged;
            _auditRemoved = auditRemoved;
        }

        /// <summary>Reads what the pages show beside the record (custom fields and the like).</summary>
        protected virtual Task OnRecordLoadedAsync()
        {
            return Task.FromResult(0);
        }
    }
}
