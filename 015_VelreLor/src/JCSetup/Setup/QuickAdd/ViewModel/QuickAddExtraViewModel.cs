/*
 * Builds the view model for a quick "add extra" dialog: it wraps a new JCJobExtra keyed by the
 * caller's key, validates its Description as the user edits it, and saves it through
 * IExtraService. InitializeViewModelAsync makes the view model its own sole page, and
 * SaveRecordAsync later adds the record and, if auditing is enabled, writes an audit entry. Busy
 * state is set around both operations and is cleared in a finally block.
 */
namespace VelreLor.JCSetup.Setup.QuickAdd.ViewModel
{
    #region using

    using System;
    using System.Linq;
    using System.Threading.Tasks;

    using Unity;

    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingServices.Interfaces.Service.JC;
    using VelreLor.JCSetup.Properties;
    using VelreLor.SetupInfrastructure.Setup;
    using VelreLor.SetupInfrastructure.Setup.ViewModel;

    #endregion

    #pragma warning disable 1591

    [CLSCompliant(false)]
    public class QuickAddExtraViewModel : QuickAddViewModelBase<JCJobExtraKey>, ISetupPageViewModel
    {
        #region private variables

        /// <summary>
        /// Read once in the constructor, so changing the auditing setting does not affect an
        /// existing dialog.
        /// </summary>
        private readonly bool _auditActivityActive;
        /// <summary>
        /// Exposed to the base class through Model, so the base class and this class edit the same
        /// entity instance.
        /// </summary>
        private readonly JCJobExtra _model;
        private IExtraService _extraService;

        #endregion

        #region Constructor

        /// <summary>
        /// Both arguments are checked first, so a null container or key throws before anything is
        /// resolved or assigned.
        /// </summary>
        public QuickAddExtraViewModel(IUnityContainer container, JCJobExtraKey key)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            _model = new JCJobExtra
            {
                PrimaryKey = key,
            };

            SupportsAttachments = true;

            // Resolved as a named bool registration, which decides whether SaveRecordAsync writes
            // an audit entry.
            _auditActivityActive = container.Resolve<bool>("auditActive");

            _extraService = container.Resolve<IExtraService>();

            PrimaryKeyName = "Extra";

            // Read after PrimaryKey is assigned in the object initializer above.
            PrimaryKeyValue = _model.Extra;
        }

        #endregion

        #region Public Properties

        public override string Description
        {
            get
            {
                return _model.Description;
            }
            set
            {
                // An unchanged value returns early, so no change notification is raised and the
                // error state is not recomputed.
                if (value != _model.Description)
                {
                    _model.Description = value;
                    RaisePropertyChanged(AccountingCore.Entities.JCJobExtra.PROPERTY_DESCRIPTION);

                    // Null and empty both count as missing: setting "" records the required-entry
                    // error, and any non-empty text clears it.
                    if (string.IsNullOrEmpty(_model.Description))
                    {
                        SetError(AccountingCore.Entities.JCJobExtra.PROPERTY_DESCRIPTION, Resources.IDS_REQUIREDENTRY);
                    }
                    else
                    {
                        ClearError(AccountingCore.Entities.JCJobExtra.PROPERTY_DESCRIPTION);
                    }
                }
            }
        }

        public override string Title
        {
            get
            {
                return "Add New Extra";
            }
        }

        public string HelpTopic 
        { 
            get
            {
                return "EXTRAS/win_40401_add_extra.htm";
            }

            set
            {
            }
        }

        #endregion

        #region protected Properties

        protected override EntityBaseNotesAndAttachments<JCJobExtraKey> Model
        {
            get
            {
                return _model;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The view model lists itself as its only page and current page, then builds the content
        /// view model named "Tabbed" around itself.
        /// </summary>
        public override async Task InitializeViewModelAsync()
        {
            SetBusy(true);
            try
            {
                // set master-detail aspect, as a sole SetupPageView
                PageViews.Clear();
                PageViews.Add(this);
                CurrentPageView = PageViews.FirstOrDefault();
                ContentViewModel = new SetupContentViewModel(this) { Name = "Tabbed" };
                
                // Awaits an already-completed task, so the method finishes synchronously.
                await Task.FromResult(0);
            }
            catch (Exception ex)
            {
                OnHandleException(ex, SetupInfrastructure.Properties.Resources.IDS_LOAD_DATA_FAILED);
            }
            finally 
            { 
                SetBusy(false);
            }
        }

        #endregion

        #region protected Methods
          
        protected override async Task<bool> SaveRecordAsync()
        {
            // Validation runs before the busy flag is set, so a rejected description returns false
            // without touching the service.
            if (!ValidateDescription())
            {
                return false;
            }

            SetBusy(true);
            try
            {
                await _extraService.AddAsync(_model);

                // The audit runs only after AddAsync succeeds, so an audit failure still reaches
                // the catch and returns false even though the record was added.
                if (_auditActivityActive)
                {
                    // The Description pair is inserted at index 0, so it comes first, ahead of
                    // whatever fields GetAddAuditValues returns.
                    var auditFields = GetAddAuditValues(_model);

                    // Add the required "Description"
                    auditFields.Insert(0, new Tuple<string, string>("Description", _model.Description));

                    await _extraService.AuditAddedAsync(_model.PrimaryKey, auditFields);
                }
            }
            catch (Exception ex)
            {
                // The exception is reported here instead of being rethrown, and the false result
                // tells the caller the save did not complete.
                OnHandleException(ex, Resources.IDS_SAVE_FAILED);
                return false;
            }
            finally
            {
                SetBusy(false);
            }

            return true;
        } 
        #endregion
    }

    #pragma warning restore 1591 
}
