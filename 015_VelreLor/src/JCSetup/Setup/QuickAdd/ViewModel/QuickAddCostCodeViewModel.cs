/*
 * View model for a dialog that adds one cost code. The constructor builds an empty cost code
 * entity that carries only the given key, and resolves the cost code service and an audit flag
 * from the container. InitializeViewModelAsync registers this instance as the only page and
 * creates tabbed content. The Description setter validates on each change. SaveRecordAsync is run
 * by the base save command, which closes the window only when it returns true; it validates, adds
 * the record, and audits it when auditing is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.SetupInfrastructure.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using VelreLor.JCSetup.Properties;

namespace VelreLor.JCSetup.Setup.QuickAdd.ViewModel
{
    /// <summary>
    /// The cost code detail view model.
    /// </summary>
    [System.CLSCompliant(false)]
    public class QuickAddCostCodeViewModel : QuickAddViewModelBase<JCJobCostCodeKey>, ISetupPageViewModel
    {
        /// <summary>
        /// Whether audit activity is active
        /// </summary>
        private readonly bool _auditActivityActive;

        /// <summary>
        /// The _model
        /// </summary>
        private JCJobCostCode _model;

        /// <summary>
        /// The cost code service
        /// </summary>
        private ICostCodeService _costCodeService;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuickAddCostCodeViewModel" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="key">The key.</param>
        public QuickAddCostCodeViewModel(IUnityContainer container, JCJobCostCodeKey key)
        {
            // Both arguments are required, because the container supplies the service and flag and
            // the key identifies the new record.
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            // Apart from the primary key, the model's fields keep their defaults until bindings
            // fill them.
            _model = new JCJobCostCode();
            ((JCJobCostCode)_model).PrimaryKey = key;

            // The service is resolved once and reused by SaveRecordAsync for both the add and the
            // audit call.
            _costCodeService = container.Resolve<ICostCodeService>();

            SupportsAttachments = true;

            // The flag is read once here, so the audit decision is fixed for this instance's
            // lifetime.
            _auditActivityActive = container.Resolve<bool>("auditActive");

            PrimaryKeyName = "Cost Code";
            // This value is captured once and does not follow later edits to the model.
            PrimaryKeyValue = _model.CostCode;
        }

        /// <summary>
        /// Gets the title.
        /// </summary>
        public override string Title
        {
            get
            {
                return "Add New Cost Code";
            }

        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public override string Description
        {
            get
            {
                return _model.Description;
            }
            set
            {
                // Skipping equal values avoids redundant change notifications and repeated
                // validation when a binding writes back the same text.
                if (value != _model.Description)
                {
                    _model.Description = value;
                    RaisePropertyChanged("Description");

                    // A null or empty description sets the required-entry error; any other value
                    // clears it. A description that is never edited never reaches this code, which
                    // is why SaveRecordAsync checks it again.
                    if (String.IsNullOrEmpty(_model.Description))
                    {
                        SetError("Description", VelreLor.JCSetup.Properties.Resources.IDS_REQUIREDENTRY);
                    }
                    else
                    {
                        ClearError("Description");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the production unit description.
        /// </summary>
        public string ProductionUnitDesc
        {
            get
            {
                return _model.ProductionUnitDesc;
            }
            set
            {
                if (value != _model.ProductionUnitDesc)
                {
                    _model.ProductionUnitDesc = value;
                    RaisePropertyChanged("ProductionUnitDesc");
                }
            }
        }

        /// <summary>
        /// Gets the help topic.
        /// </summary>
        /// <value>
        /// The help topic.
        /// </value>
        public string HelpTopic
        {
            get
            {
                return "COSTCODE/win_40403_add_new_cc.htm";
            }

            // The help topic is fixed; assigned values are discarded.
            set
            {
            }
        }

        /// <summary>
        /// Gets the model.
        /// </summary>
        protected override EntityBaseNotesAndAttachments<JCJobCostCodeKey> Model
        {
            get
            {
                return _model;
            }
        }

        /// <summary>
        /// Initializes the view model.
        /// </summary>
        /// <returns>asynchronous task</returns>
        public override async Task InitializeViewModelAsync()
        {
            // Busy is set before the work and cleared in finally, so it resets even when
            // initialization fails.
            SetBusy(true);

            try
            {
                // Initialize data.
                //
                PageViews.Clear();
                // This view model is its own single page, so base-class logic that walks PageViews
                // sees only this instance.
                PageViews.Add(this);
                CurrentPageView = PageViews.FirstOrDefault();

                ContentViewModel = new SetupContentViewModel(this) { Name = "Tabbed" };

                // Awaiting an already completed task keeps the async signature without doing any
                // real asynchronous work.
                await Task.FromResult(0);
            }
            catch (Exception ex)
            {
                // Failures are reported rather than rethrown, so the caller's await completes
                // normally.
                OnHandleException(ex, VelreLor.SetupInfrastructure.Properties.Resources.IDS_LOAD_DATA_FAILED);
            }
            finally
            {
                SetBusy(false);
            }
        } 

        /// <summary>
        /// Saves the record.
        /// </summary>
        protected override async Task<bool> SaveRecordAsync()
        {
            // The check runs before busy is set. A blank description returns false, and the save
            // command then leaves the window open.
            if (!ValidateDescription())
            {
                return false;
            }

            SetBusy(true);

            try
            {
                // Save the record in the database.
                //
                _costCodeService.Add(_model);

                // Audit the new record.
                //
                if (_auditActivityActive)
                {
                    // Audit entries come from the base class's registered audit properties, which
                    // drop empty values. Description is placed at index 0 so it leads the list;
                    // for example, [("Unit","EA")] becomes
                    // [("Description","Labor"),("Unit","EA")].
                    IList<Tuple<string, string>> changes = GetAddAuditValues(_model);
                    changes.Insert(0, new Tuple<string, string>("Description", _model.Description));
                    // Auditing runs after the add. If the audit throws, the record has already
                    // been added but this method still returns false.
                    await _costCodeService.AuditAddedAsync(_model.PrimaryKey, changes);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the add or the audit is shown with the save-failed message, and
                // the window stays open.
                OnHandleException(ex, VelreLor.JCSetup.Properties.Resources.IDS_SAVE_FAILED);
                return false;
            }
            finally
            {
                SetBusy(false);
            }

            // Returning true makes the save command close the window with recordAdded set.
            return true;

        }

        
    }
}
