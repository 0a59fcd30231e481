/*
 * The quick-add dialog for a job number. The constructor seeds a model whose job and primary key
 * are the typed number, and it reads the audit and row-level security flags and the job service
 * from the container. The description is checked as it is set. The cost account prefix and
 * security ID change only through their validate methods, which look the typed value up in the GL
 * prefix list or the company roles and then set or clear that field's error. The dialog is its own
 * single page. Saving runs ValidateDescription, adds the job and, when audit is on, records its
 * values with the description first.
 */
namespace VelreLor.JCSetup.Setup.QuickAdd.ViewModel
{
    #region using
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using Sage.Business.Security;
    using Unity;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingServices.Interfaces.Service.GL;
    using VelreLor.AccountingServices.Interfaces.Service.JC;
    using VelreLor.JCSetup.Properties;
    using VelreLor.SetupInfrastructure.Setup.ViewModel;
    #endregion

    /// <summary>
    /// The quick-add dialog of a job the user typed and the file lacks: its description, its cost account
    /// prefix and (with job row-level security) its security role.
    /// </summary>
    [CLSCompliant(false)]
    public class QuickAddJobViewModel : QuickAddViewModelBase<string>, ISetupPageViewModel
    {
        #region private variables
        private readonly bool _auditActivityActive;
        private readonly JobAllFields _model;
        private readonly IJCJobService _jobService;
        private readonly IUnityContainer _container;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the dialog of the job number.
        /// </summary>
        public QuickAddJobViewModel(IUnityContainer container, string job)
        {
            // Both arguments are checked before anything is resolved, so a null container or job
            // throws ArgumentNullException here.
            _container = container ?? throw new ArgumentNullException(nameof(container));
            if (job == null)
            {
                throw new ArgumentNullException(nameof(job));
            }

            // The typed number becomes both Job and PrimaryKey of the model, and PrimaryKeyValue
            // below repeats it.
            _model = new JobAllFields { Job = job, PrimaryKey = job };
            SupportsAttachments = true;
            // Reads the flags that JCSetupWindowHost.CreateContainer registers under these names.
            _auditActivityActive = container.Resolve<bool>("auditActive");
            JobRLSEnabled = container.Resolve<bool>("usingJobRLS");
            _jobService = container.Resolve<IJCJobService>();
            PrimaryKeyName = "Job";
            PrimaryKeyValue = job;
        }
        #endregion

        #region Public Properties
        /// <summary>The job's description (required).</summary>
        public override string Description
        {
            get { return _model.Description; }
            set
            {
                // Only a changed value raises PropertyChanged and reruns the check, so setting the
                // same text again does nothing; clearing "Main" to "" sets the required-entry
                // error.
                if (value != _model.Description)
                {
                    _model.Description = value;
                    RaisePropertyChanged("Description");
                    if (string.IsNullOrEmpty(_model.Description))
                    {
                        SetError("Description", Resources.IDS_REQUIREDENTRY);
                    }
                    else
                    {
                        ClearError("Description");
                    }
                }
            }
        }

        /// <summary>The job's cost account prefix.</summary>
        public string CostAccountPrefix
        {
            // There is no setter: the prefix reaches the model only through
            // ValidateCostAccountPrefixAsync, after the GL list contains it.
            get { return _model.CostAccountPrefix; }
        }

        /// <summary>The job's security role (its ID).</summary>
        public string SecurityID
        {
            // This is set only by ValidateSecurityRoleAsync, which stores the role's ID (Item1),
            // not the role name the user typed.
            get { return _model.SecurityID; }
        }

        /// <summary>True when jobs have row-level security (the dialog asks for the role).</summary>
        public bool JobRLSEnabled { get; private set; }

        /// <summary>The dialog's title.</summary>
        public override string Title
        {
            get { return "Add New Job"; }
        }

        /// <summary>The dialog's help topic.</summary>
        public string HelpTopic
        {
            get { return "JOB/win_40400_add_job.htm"; }
            // The setter ignores its value, so the topic stays fixed.
            set { }
        }
        #endregion

        #region protected Properties
        /// <inheritdoc/>
        protected override EntityBaseNotesAndAttachments<string> Model
        {
            get { return _model; }
        }
        #endregion

        #region Public Methods
        /// <summary>Shows the dialog's one page.</summary>
        public override async Task InitializeViewModelAsync()
        {
            // Clearing first keeps a repeated initialization from adding the page twice, and
            // CurrentPageView ends up as this view model.
            PageViews.Clear();
            PageViews.Add(this);
            CurrentPageView = PageViews.FirstOrDefault();
            ContentViewModel = new SetupContentViewModel(this) { Name = "Tabbed" };
            await Task.FromResult(0);
        }

        /// <summary>The GL prefixes (the F4 list of the cost account prefix).</summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadGLFullPrefixListItemsAsync()
        {
            try
            {
                // The GL prefix service is resolved under the name "ABC", and the list is read on
                // a thread-pool thread.
                IDictionary<string, string> prefixes = await Task.Run(() => _container.Resolve<IGLPrefixService>("ABC").GetAllList());
                // Each prefix becomes a row with Prefix and Description columns, keyed by the
                // prefix.
                return prefixes.ToDictionary(p => p.Key, p => new Dictionary<string, string> { { "Prefix", p.Key }, { "Description", p.Value } });
            }
            catch (Exception ex)
            {
                OnHandleException(ex, Resources.IDS_GLPREFIXLIST_FAILED);
                // On failure the error is reported and an empty list is returned, so
                // ValidateCostAccountPrefixAsync then finds no prefix.
                return new Dictionary<string, Dictionary<string, string>>();
            }
        }

        /// <summary>The company's security roles (the F4 list of the security ID), by role name.</summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadSecurityRolesListItemsAsync()
        {
            try
            {
                IEnumerable<Tuple<string, string, string>> roles = await Task.Run(() => _container.Resolve<ISecuritySetup>().GetRoles());
                // Rows are keyed by role name (Item2); two roles with the same name make
                // ToDictionary throw, which the catch reports before returning an empty list.
                return roles.ToDictionary(r => r.Item2, r => new Dictionary<string, string> { { "Role", r.Item2 }, { "Description", r.Item3 } });
            }
            catch (Exception ex)
            {
                OnHandleException(ex, Resources.IDS_SECURITYROLELIST_FAILED);
                return new Dictionary<string, Dictionary<string, string>>();
            }
        }

        /// <summary>Takes the prefix when the GL has it, else sets the error of the field.</summary>
        public async Task ValidateCostAccountPrefixAsync(string prefix)
        {
            // The whole prefix list is reloaded on each validation, and null is looked up as empty
            // text because ContainsKey throws on a null key.
            if ((await LoadGLFullPrefixListItemsAsync()).ContainsKey(prefix ?? string.Empty))
            {
                _model.CostAccountPrefix = prefix;
                ClearError("CostAccountPrefix");
            }
            else
            {
                // An unknown prefix only sets the error and leaves the model's earlier prefix in
                // place.
                SetError("CostAccountPrefix", string.Format(CultureInfo.InvariantCulture, Resources.IDS_VALIDATION_COSTACCOUNTPREFIX_INVALID, prefix));
            }

            // This is raised on both paths so the view rereads the field.
            RaisePropertyChanged("CostAccountPrefix");
        }

        /// <summary>Takes the role's ID when the company has the role, else sets the error of the field.</summary>
        public async Task ValidateSecurityRoleAsync(string role)
        {
            // Roles are matched by name (Item2) with ordinal equality, and the first match wins;
            // this call has no catch, so a GetRoles exception reaches the caller.
            Tuple<string, string, string> found = (await Task.Run(() => _container.Resolve<ISecuritySetup>().GetRoles())).FirstOrDefault(r => r.Item2 == role);
            if (found != null)
            {
                // The model keeps the matched role's ID (Item1); for example, typing role
                // "Managers" stores that role's Item1.
                _model.SecurityID = found.Item1;
                ClearError("SecurityID");
            }
            else
            {
                SetError("SecurityID", string.Format(CultureInfo.InvariantCulture, Resources.IDS_VALIDATION_SECURITYID_INVALID, role));
            }

            RaisePropertyChanged("SecurityID");
        }
        #endregion

        #region protected Methods
        /// <summary>Adds the job (and audits its values when audit activity is on).</summary>
        protected override async Task<bool> SaveRecordAsync()
        {
            // The description is checked before busy is set, so an invalid entry returns false
            // without calling the service.
            if (!ValidateDescription())
            {
                return false;
            }

            SetBusy(true);
            try
            {
                await _jobService.AddAsync(_model);
                if (_auditActivityActive)
                {
                    // Description is inserted at index 0 so it leads the audit values taken from
                    // GetAddAuditValues.
                    var auditFields = GetAddAuditValues(_model);
                    auditFields.Insert(0, new Tuple<string, string>("Description", _model.Description));
                    await _jobService.AuditAddedAsync(_model.Job, auditFields);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the add or the audit is reported with the save-failed text,
                // and the save returns false.
                OnHandleException(ex, Resources.IDS_SAVE_FAILED);
                return false;
            }
            finally
            {
                // Busy is cleared here on every path after it was set, including a failed save.
                SetBusy(false);
            }
        }
        #endregion
    }
}
