/*
 * Binds a job's approval, bank, tax-group, cost-account and revenue-account settings to a setup
 * page, reading and writing each value directly on the Model held by a shared JCJobSetupViewModel.
 * InitializeViewModelAsync must run first: it records which applications are installed and which
 * data files exist, and those flags decide whether each Validate...Async method checks a code
 * against a lookup list or simply accepts it. The Load...ListItemsAsync methods build keyed pick
 * lists from the same lookups. The validators set or clear per-property errors and, on success,
 * write back the list's own spelling of the code. Replacing the parent's Model clears errors and
 * re-announces the bound properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.GL.Model;
using VelreLor.JCSetup.Properties;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// Every bound value lives on _setupViewModel.Model rather than in this class, so when the
    /// parent swaps its Model every getter sees the new job at once; only descriptions and
    /// availability flags are cached locally.
    /// </summary>
    [CLSCompliant(false)]
    public class JCJobSetupAPandGLPageViewModel : ValidatableViewModelBase, ISetupPageViewModel
    {
        /// <summary>
        /// Becomes true whenever CostAccountPrefix is set to a different value and goes back to
        /// false on each Model swap. ValidateCostAccountPrefixAsync skips all checks while it is
        /// false, so a prefix loaded with the job is not re-validated until it is edited.
        /// </summary>
        private bool _CostAccountPrefixChangedByUser;

        /// <summary>
        /// Owner of the job Model and the source of every lookup, busy-indicator, dialog and
        /// exception-reporting call used here; it is never null after construction because the
        /// constructor rejects null.
        /// </summary>
        private JCJobSetupViewModel _setupViewModel;

        private string  _name;

        private string  _helpTopic;

        /// <summary>
        /// These flags stay false until InitializeViewModelAsync fills them. The APM, CMM and GLM
        /// availability flags and _apUsingTaxes make the matching validators accept input outright
        /// while false. The AP, CM and GL installed flags make the validators skip the lookup, so
        /// no entity is found and the code is rejected. _arInstalled and _armAvailable only feed
        /// read-only properties.
        /// </summary>
        private bool _arInstalled;

        private bool _armAvailable;

        /// <summary>
        /// Custom descriptions fetched during initialization and null until then. The labor and
        /// equipment descriptions are spliced into audit labels, the authorization description
        /// becomes the ApprovalID audit label, and _fullPrefixDescription doubles as the key column
        /// name of the prefix pick list.
        /// </summary>
        private string _LaborDescription;

        private string _AuthorizationDescription;

        private string _EquipmentDescription;

        private string _fullPrefixDescription;

        private bool _apInstalled;

        private bool _apmAvailable;

        private bool _apUsingTaxes;

        private bool _cmInstalled;

        private bool _glInstalled;

        private bool _glmAvailable;

        private bool _txmAvailable;

        private bool _cmmAvailable;

        /// <summary>
        /// Rejects a null parent and subscribes to its PropertyChanged so this page follows
        /// whichever Model the parent currently holds.
        /// </summary>
        public JCJobSetupAPandGLPageViewModel(JCJobSetupViewModel setupViewModel)
        {
            // Starts empty rather than null, so HelpTopic returns an empty string until a caller
            // assigns something else.
            _helpTopic = string.Empty;
            if (setupViewModel == null)
            {
                throw new ArgumentNullException("setupViewModel");
            }

            _setupViewModel = setupViewModel;

            // The handler captures this instance, and the shown code never detaches it, so it
            // keeps running for as long as the parent raises events.
            _setupViewModel.PropertyChanged += (_, prop) =>
            {
                // Only a replacement of the whole Model matters here; every other parent
                // notification is ignored.
                if (prop.PropertyName == "Model")
                {
                    // Bindings re-read the getters, which now point at the new Model. Errors from
                    // the previous job are dropped. The prefix flag is reset so the new job's
                    // stored prefix is not validated until the user edits it.
                    RaisePropertyChangedForAllProperties();
                    ClearErrors();
                    _CostAccountPrefixChangedByUser = false;
                }
            };
        }
        public string Name
        {
            get
            {
                return _name;
            }


            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Returns the parent's current Model on every read and caches nothing, so the object it
        /// returns changes whenever the parent swaps Models.
        /// </summary>
        public VelreLor.AccountingCore.Entities.JobAllFields JobModel
        {
            get
            {
                return _setupViewModel.Model;
            }
        }

        public JCJobSetupViewModel SetupViewModel
        {
            get
            {
                return _setupViewModel;
            }
        }

        public bool OnHold
        {
            get
            {
                return _setupViewModel.Model.OnHold;
            }
            set
            {
                // Compares against the Model before writing, so assigning an unchanged value
                // raises no notification. Unlike the string fields, no error is cleared because
                // OnHold has no validator.
                if (value != _setupViewModel.Model.OnHold)
                {
                    _setupViewModel.Model.OnHold = value;
                    RaisePropertyChanged("OnHold");
                }
            }
        }

        public string ApprovalID
        {
            get
            {
                return _setupViewModel.Model.ApprovalID;
            }
            set
            {
                // Writing clears any error left by ValidateApprovalAsync, so a fresh value shows
                // no error until the next validation. The validator also calls this setter on
                // success; that call does nothing unless the list spells the code with different
                // casing.
                if (value != _setupViewModel.Model.ApprovalID)
                {

                    _setupViewModel.Model.ApprovalID = value;
                    ClearError("ApprovalID");

                    RaisePropertyChanged("ApprovalID");
                }
            }
        }

        /// <summary>
        /// Plain auto-properties with no logic; nothing in this class reads or assigns the length
        /// and capitalization settings.
        /// </summary>
        public int ApprovalIDMaxLength { get; set; }
        public bool ApprovalIDCapitalization { get; set; }

        public string APBankAccount
        {
            get
            {
                return _setupViewModel.Model.APBankAccount;
            }
            set
            {
                if (value != _setupViewModel.Model.APBankAccount)
                {

                    _setupViewModel.Model.APBankAccount = value;
                    ClearError("APBankAccount");

                    RaisePropertyChanged("APBankAccount");
                }
            }
        }

        public int APBankAccountMaxLength { get; set; }
        public bool APBankAccountCapitalization { get; set; }

        /// <summary>
        /// The six tax-group properties share one pattern: write through to the Model, clear that
        /// property's error, then raise the change. Their validators accept any input while AP is
        /// not using taxes.
        /// </summary>
        public string LaborTaxGroup
        {
            get
            {
                return _setupViewModel.Model.LaborTaxGroup;
            }
            set
            {
                if (value != _setupViewModel.Model.LaborTaxGroup)
                {

                    _setupViewModel.Model.LaborTaxGroup = value;
                    ClearError("LaborTaxGroup");

                    RaisePropertyChanged("LaborTaxGroup");
                }
            }
        }

        public int LaborTaxGroupMaxLength { get; set; }
        public bool LaborTaxGroupCapitalization { get; set; }

        public string MaterialTaxGroup
        {
            get
            {
                return _setupViewModel.Model.MaterialTaxGroup;
            }
            set
            {
                if (value != _setupViewModel.Model.MaterialTaxGroup)
                {

                    _setupViewModel.Model.MaterialTaxGroup = value;
                    ClearError("MaterialTaxGroup");

                    RaisePropertyChanged("MaterialTaxGroup");
                }
            }
        }

        public int MaterialTaxGroupMaxLength { get; set; }
        public bool MaterialTaxGroupCapitalization { get; set; }

        public string SubcontractTaxGroup
        {
            get
            {
                return _setupViewModel.Model.SubcontractTaxGroup;
            }
            set
            {
                if (value != _setupViewModel.Model.SubcontractTaxGroup)
                {

                    _setupViewModel.Model.SubcontractTaxGroup = value;
                    ClearError("SubcontractTaxGroup");

                    RaisePropertyChanged("SubcontractTaxGroup");
                }
            }
        }

        public int SubcontractTaxGroupMaxLength { get; set; }
        public bool SubcontractTaxGroupCapitalization { get; set; }

        public string EquipmentTaxGroup
        {
            get
            {
                return _setupViewModel.Model.EquipmentTaxGroup;
            }
            set
            {
                if (value != _setupViewModel.Model.EquipmentTaxGroup)
                {

                    _setupViewModel.Model.EquipmentTaxGroup = value;
                    ClearError("EquipmentTaxGroup");

                    RaisePropertyChanged("EquipmentTaxGroup");
                }
            }
        }

        public int EquipmentTaxGroupMaxLength { get; set; }
        public bool EquipmentTaxGroupCapitalization { get; set; }

        public string OverheadTaxGroup
        {
            get
            {
                return _setupViewModel.Model.OverheadTaxGroup;
            }
            set
            {
                if (value != _setupViewModel.Model.OverheadTaxGroup)
                {

                    _setupViewModel.Model.OverheadTaxGroup = value;
                    ClearError("OverheadTaxGroup");

                    RaisePropertyChanged("OverheadTaxGroup");
                }
            }
        }

        public int OverheadTaxGroupMaxLength { get; set; }
        public bool OverheadTaxGroupCapitalization { get; set; }

        public string OtherTaxGroup
        {
            get
            {
                return _setupViewModel.Model.OtherTaxGroup;
            }
            set
            {
                if (value != _setupViewModel.Model.OtherTaxGroup)
                {

                    _setupViewModel.Model.OtherTaxGroup = value;
                    ClearError("OtherTaxGroup");

                    RaisePropertyChanged("OtherTaxGroup");
                }
            }
        }

        public int OtherTaxGroupMaxLength { get; set; }
        public bool OtherTaxGroupCapitalization { get; set; }

        /// <summary>
        /// Stored as a short. FormatValueForAudit reports 1 as Group A, 2 as Group B and any other
        /// value as Group C. UsingCostAccountGroup tells whether this field applies under the
        /// parent's retrieval method.
        /// </summary>
        public short CostAccountGroup
        {
            get
            {
                return _setupViewModel.Model.CostAccountGroup;
            }
            set
            {
                if (value != _setupViewModel.Model.CostAccountGroup)
                {
                    _setupViewModel.Model.CostAccountGroup = value;

                    RaisePropertyChanged("CostAccountGroup");
                }
            }
        }


        public string CostAccountPrefix
        {
            get
            {
                return _setupViewModel.Model.CostAccountPrefix;
            }
            set
            {
                if (value != _setupViewModel.Model.CostAccountPrefix)
                {
                    // The flag is set before the write, so any change through this setter counts
                    // as a user edit until the next Model swap. That includes the case-normalising
                    // assignment made by ValidateCostAccountPrefixAsync.
                    _CostAccountPrefixChangedByUser = true;
                    _setupViewModel.Model.CostAccountPrefix = value;
                    ClearError("CostAccountPrefix");

                    RaisePropertyChanged("CostAccountPrefix");
                }
            }
        }
        public int CostAccountPrefixMaxLength { get; set; }

        /// <summary>
        /// Holds either a full GL account or a GL base account, depending on which helper
        /// ValidateCostAccountAsync routes the code to; the setter treats both alike.
        /// </summary>
        public string CostAccount
        {
            get
            {
                return _setupViewModel.Model.CostAccount;
            }
            set
            {
                if (value != _setupViewModel.Model.CostAccount)
                {

                    _setupViewModel.Model.CostAccount = value;
                    ClearError("CostAccount");

                    RaisePropertyChanged("CostAccount");
                }
            }
        }

        public int CostAccountMaxLength { get; set; }

        public string CostofSalesAccount
        {
            get
            {
                return _setupViewModel.Model.CostofSalesAccount;
            }
            set
            {
                if (value != _setupViewModel.Model.CostofSalesAccount)
                {

                    _setupViewModel.Model.CostofSalesAccount = value;
                    ClearError("CostofSalesAccount");

                    RaisePropertyChanged("CostofSalesAccount");
                }
            }
        }

        public int CostofSalesAccountMaxLength { get; set; }

        /// <summary>
        /// The error key cleared here must match the one ValidateRevenueAccountAsync passes to
        /// SetError, otherwise typing a new value would leave the old error showing.
        /// </summary>
        public string RevenueAccountJREVACC
        {
            get
            {
                return _setupViewModel.Model.RevenueAccountJREVACC;
            }
            set
            {
                if (value != _setupViewModel.Model.RevenueAccountJREVACC)
                {

                    _setupViewModel.Model.RevenueAccountJREVACC = value;
                    ClearError("RevenueAccountJREVACC");

                    RaisePropertyChanged("RevenueAccountJREVACC");
                }
            }
        }
        public int RevenueAccountJREVACCMaxLength { get; set; }

        /// <summary>
        /// Audits report 1 as percent complete and any other value as completed contract. There is
        /// no validator and no error to clear.
        /// </summary>
        public short RevenueRecogMethod
        {
            get
            {
                return _setupViewModel.Model.RevenueRecogMethod;
            }
            set
            {
                if (value != _setupViewModel.Model.RevenueRecogMethod)
                {

                    _setupViewModel.Model.RevenueRecogMethod = value;
                    RaisePropertyChanged("RevenueRecogMethod");
                }
            }
        }

        /// <summary>
        /// Read-only views of text cached by InitializeViewModelAsync; they return null before it
        /// has run.
        /// </summary>
        public string LaborDescription { get { return _LaborDescription; } }
        public string FullPrefixDescription { get { return _fullPrefixDescription; } }
        public string AuthorizationDescription { get { return _AuthorizationDescription; } }
        public string EquipmentDescription { get { return _EquipmentDescription; } }

        /// <summary>
        /// The setter raises no PropertyChanged, so a binding picks up a new topic only when it
        /// re-reads the property for some other reason.
        /// </summary>
        public string HelpTopic
        {
            get
            {                  
                return _helpTopic;                
            }
            set
            {
                if (value != _helpTopic)
                {
                    _helpTopic = value;
                }
            }
        }

        /// <summary>
        /// Always returns the JC help file resource; the empty setter discards any assignment.
        /// </summary>
        public string HelpFile
        {
            get
            {
                return Resources.IDS_JC_HELP_FILE;
            }
            set { }
        }

        /// <summary>
        /// Returns false whatever the page's state.
        /// </summary>
        public bool HasModifiableFields
        {
            get
            {

                return false;
            }
        }

        #region Initalization

        public bool APInstalled { get { return _apInstalled; } }
        public bool APMAvailable { get { return _apmAvailable; } }
        public bool CMInstalled { get { return _cmInstalled; } }
        public bool GLInstalled { get { return _glInstalled; } }
        public bool GLMAvailable { get { return _glmAvailable; } }
        public bool CMMAvailable { get { return _cmmAvailable; } }
        public bool TXMAvailable { get { return _txmAvailable; } }
        public bool APUsingTaxes { get { return _apUsingTaxes; } }
        public bool ARInstalled { get { return _arInstalled; } }
        public bool ARMAvailable { get { return _armAvailable; } }

        /// <summary>
        /// Read from the parent on each access rather than cached, so they follow the parent's
        /// current GL settings.
        /// </summary>
        public bool GLInterfaceActive
        { get { return _setupViewModel.GLInterfaceActive; } }

        public bool UsingGLPrefix
        { get { return _setupViewModel.GLUsePrefix; } }
        /// <summary>
        /// Becomes true only when every step of InitializeViewModelAsync has finished without an
        /// exception; nothing in this class resets it to false.
        /// </summary>
        public bool IsInitialized { get; private set; }
        #endregion

        #region Business Rules

        /// <summary>
        /// True for JobMasterAccount and UsePrefix. Combined with UsingCostAccountGroup:
        /// JobMasterAccount uses the account only, UsePrefix uses both the account and the group,
        /// JobMasterGroup uses neither, and any other retrieval method uses the group only.
        /// </summary>
        public bool UsingCostAccount
        {
            get
            {
                return _setupViewModel.GLRetrievalMethod == GLRetrievalMethod.JobMasterAccount ||
                       _setupViewModel.GLRetrievalMethod == GLRetrievalMethod.UsePrefix;
            }
        }

        /// <summary>
        /// Negates membership in JobMasterAccount or JobMasterGroup. UsePrefix is in neither, so it
        /// returns true here as well as in UsingCostAccount.
        /// </summary>
        public bool UsingCostAccountGroup
        {
            get
            {
                return !(_setupViewModel.GLRetrievalMethod == GLRetrievalMethod.JobMasterAccount ||
                    _setupViewModel.GLRetrievalMethod == GLRetrievalMethod.JobMasterGroup);
            }
        }

        #endregion

        #region List Loaders

        /// <summary>
        /// Returns bank rows keyed by bank account, sorted by account. Each row maps the column
        /// names Bank and Description to their values. The busy indicator is set on entry and
        /// cleared in finally on every path. Any exception is handed to OnHandleException, and the
        /// method then returns an empty dictionary instead of throwing. ToDictionary throws on a
        /// duplicate or null bank account, so such data also ends in the catch.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadAPBankListItemsAsync()
        {
            _setupViewModel.SetBusy(true);
            try
            {
                var availableList = (await _setupViewModel.GetCMBankListForAPAsync())
                    .OrderBy(o => o.BankAccount)
                    .Select(bank => new Dictionary<string, string> {  
                        { "Bank", bank.BankAccount },
                        { "Description", bank.Description }});

                
                // The key repeats the Bank column so a row can be found directly by its bank
                // account code.
                return availableList.ToDictionary(x => x["Bank"]);
            }
            catch (Exception ex)
            {
                _setupViewModel.OnHandleException(ex, Resources.IDS_APBANKLIST_FAILED);
            }
            finally
            {
                SetupViewModel.SetBusy(false);
            }
            // Reached only after the catch block has handled an exception, because the try block
            // always returns otherwise.
            return new Dictionary<string, Dictionary<string, string>>();
        }

        /// <summary>
        /// Same shape as the bank list, with Approval ID and Name columns keyed by approval ID. A
        /// failure reports the approval-list message and yields an empty dictionary.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadAPApprovalListItemsAsync()
        {
            _setupViewModel.SetBusy(true);
            try
            {
                var availableList = (await _setupViewModel.GetAllAPApprovalListAsync())
                    .OrderBy(o => o.ApprovalID)
                    .Select(approval => new Dictionary<string, string> {  
                        { "Approval ID", approval.ApprovalID },
                        { "Name", approval.ApprovalIDName }});
                return availableList.ToDictionary(x => x["Approval ID"]);
            }
            catch (Exception ex)
            {
                _setupViewModel.OnHandleException(ex, Resources.IDS_APAPPROVALLIST_FAILED);
            }
            finally
            {
                SetupViewModel.SetBusy(false);
            }
            return new Dictionary<string, Dictionary<string, string>> ();
        }

        /// <summary>
        /// Chooses the source with the same test ValidateCostAccountAsync uses. Base accounts are
        /// listed only when the retrieval method is UsePrefix and the parent's GLUsePrefix is also
        /// true; otherwise full GL accounts are listed. Keeping the two tests identical keeps the
        /// pick list and the validator looking in the same source. Busy and error handling happen
        /// inside whichever loader runs.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadCostAccountListItemsAsync()
        {

            var result = _setupViewModel.GLRetrievalMethod == GLRetrievalMethod.UsePrefix && _setupViewModel.GLUsePrefix ?
                await LoadGLBaseAccountListItemsAsync() : await LoadGLAccountListItemsAsync();

            return result;
        }
        /// <summary>
        /// Lists GL accounts with Account and Title columns keyed by account. When the parent
        /// reports control account types in use, only control accounts of type Expense pass the
        /// filter; otherwise every account is listed. For example, with control types on, an
        /// expense control account appears, while a revenue control account or a non-control
        /// account does not.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadGLAccountListItemsAsync()
        {
            _setupViewModel.SetBusy(true);
            try
            {
                var availableList = (await _setupViewModel.GetAllGLAccountListAsync())
                    .Where(w => !_setupViewModel.GlUsingControlAccountTypes || (w.ControlAccount && w.ControlAccountType == ControlAccountType.Expense)) 
                    .OrderBy(o => o.PrimaryKey)
                    .Select(acct => new Dictionary<string, string> {  
                    { "Account", acct.PrimaryKey },
                    { "Title", acct.Title }});

                return availableList.ToDictionary(x => x["Account"]);
            }
            catch (Exception ex)
            {
                _setupViewModel.OnHandleException(ex, Resources.IDS_GLACCOUNTLIST_FAILED);

            }
            finally
            {
                SetupViewModel.SetBusy(false);
            }
            return new Dictionary<string, Dictionary<string, string>>();
        }
        /// <summary>
        /// Mirrors LoadGLAccountListItemsAsync but keeps Revenue control accounts when control
        /// types are in use, the type ValidateRevenueAccountAsync accepts without consulting the
        /// warning level.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadGLRevenueAccountListItemsAsync()
        {
            _setupViewModel.SetBusy(true);
            try
            {

                var availableList = (await _setupViewModel.GetAllGLAccountListAsync())
                    .Where(w => !_setupViewModel.GlUsingControlAccountTypes || (w.ControlAccount && w.ControlAccountType == ControlAccountType.Revenue)) 
                    .OrderBy(o => o.PrimaryKey)
                    .Select(acct => new Dictionary<string, string> {  
                    { "Account", acct.PrimaryKey },
                    { "Title", acct.Title }});
                return  availableList.ToDictionary(x => x["Account"]);
            }
            catch (Exception ex)
            {
                _setupViewModel.OnHandleException(ex, Resources.IDS_GLACCOUNTLIST_FAILED);
            }
            finally
            {
                SetupViewModel.SetBusy(false);
            }
            return new Dictionary<string, Dictionary<string, string>>();
        }

        /// <summary>
        /// Lists GL base accounts under a Base Account column with the same Expense control-account
        /// filter as the full account list. Here the sort runs before the filter, which yields the
        /// same rows in the same order as filtering first.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadGLBaseAccountListItemsAsync()
        {
            _setupViewModel.SetBusy(true);
            try
            {
                var availableList = (await _setupViewModel.GetAllGLBaseAccountListAsync())
                    .OrderBy(o => o.PrimaryKey)
                    .Where(w => !_setupViewModel.GlUsingControlAccountTypes || (w.ControlAccount && w.ControlAccountType == ControlAccountType.Expense))
                    .Select(acct => new Dictionary<string, string> {  
                    { "Base Account", acct.PrimaryKey },
                    { "Title", acct.Title }});
                
                return availableList.ToDictionary(x => x["Base Account"]);

            }
            catch (Exception ex)
            {
                _setupViewModel.OnHandleException(ex, Resources.IDS_GLACCOUNTLIST_FAILED);
            }
            finally
            {
                SetupViewModel.SetBusy(false);
            }
            return new Dictionary<string, Dictionary<string, string>>();
        }

        /// <summary>
        /// Each prefix arrives as a tuple of code and title. The code column is named by
        /// _fullPrefixDescription, so this loader relies on InitializeViewModelAsync having run.
        /// With a null description the dictionary initializer throws ArgumentNullException, which
        /// is caught and produces an empty list.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadGLFullPrefixListItemsAsync()
        {
            _setupViewModel.SetBusy(true);
            try
            {
                var availableList = (await _setupViewModel.GetAllGLFullPrefixListAsync())
                    .OrderBy(o => o.Item1)
                    .Select(
                        acct =>
                                new Dictionary<string, string>
                                    {
                                        {
                                            _fullPrefixDescription, acct.Item1
                                        },
                                        {
                                            "Title",
                                            acct.Item2
                                        }
                                    });

                return availableList.ToDictionary(x => x[_fullPrefixDescription]);
            }
            catch (Exception ex)
            {
                _setupViewModel.OnHandleException(ex, Resources.IDS_GLPREFIXLIST_FAILED);
            }
            finally
            {
                SetupViewModel.SetBusy(false);
            }
            return new Dictionary<string, Dictionary<string, string>>();
        }

        /// <summary>
        /// Tax groups keyed by code with Tax Group and Description columns. Unlike the tax-group
        /// validators, this loader does not consult _apUsingTaxes and always queries the list.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadTaxGroupListItemsAsync()
        {
            _setupViewModel.SetBusy(true);
            try
            {

                var availableList = (await _setupViewModel.GetAllTXTaxGroupListAsync())
                    .OrderBy(o => o.TaxGroup)
                    .Select(taxGroup => new Dictionary<string, string> {  
                        { "Tax Group", taxGroup.TaxGroup },
                        { "Description", taxGroup.Description }});

                return availableList.ToDictionary(x => x["Tax Group"]);
            }
            catch (Exception ex)
            {
                _setupViewModel.OnHandleException(ex, Resources.IDS_TAXGROUPLIST_FAILED);
            }
            finally
            {
                SetupViewModel.SetBusy(false);
            }
            return new Dictionary<string, Dictionary<string, string>>();
        }

        /// <summary>
        /// Fills every cached flag and description with one awaited call after another.
        /// _apUsingTaxes reads _txmAvailable, so the TXM check must come before it. If any call
        /// throws, fields set before the failure keep their new values and later ones keep their
        /// defaults. IsInitialized then stays false, no notification is raised, and the exception
        /// goes to OnHandleException with the generic load-failed message.
        /// </summary>
        public async Task InitializeViewModelAsync()
        {
            SetupViewModel.SetBusy(true);
            try
            {
                _arInstalled = await _setupViewModel.IsApplicationInstalledAsync("AR");
                _apInstalled = await _setupViewModel.IsApplicationInstalledAsync("AP");
                _cmInstalled = await _setupViewModel.IsApplicationInstalledAsync("CM");
                _glInstalled = await _setupViewModel.IsApplicationInstalledAsync("GL");
    
                _LaborDescription = await _setupViewModel.GetCustomDescriptionAsync("[535F]");
                _AuthorizationDescription = await _setupViewModel.GetCustomDescriptionAsync("[38F]");
                _EquipmentDescription = await _setupViewModel.GetCustomDescriptionAsync("[69F]");
                // The returned text becomes the key column name in LoadGLFullPrefixListItemsAsync.
                _fullPrefixDescription = await _setupViewModel.GetGLFullPrefixDescriptionAsync();

                // DataFileExists is called synchronously, unlike the awaited installation checks
                // above.
                _armAvailable = _setupViewModel.DataFileExists("ARM");
                _glmAvailable = _setupViewModel.DataFileExists("GLM");
                _apmAvailable = _setupViewModel.DataFileExists("APM");
                _txmAvailable = _setupViewModel.DataFileExists("TXM");
                _cmmAvailable = _setupViewModel.DataFileExists("CMM");
                // Taxes count as in use only when the TXM file exists and AP's tax usage is
                // anything other than NothingCharged. For example, TXM present with NothingCharged
                // gives false, and every tax-group validator then accepts any input.
                _apUsingTaxes = _txmAvailable && (_setupViewModel.APMSettings.TaxUsage != TaxUsages.NothingCharged);
                IsInitialized = true;
                // Re-announces the names in RaisePropertyChangedForAllProperties, which include
                // ARInstalled and LaborDescription but not the other cached flags or
                // IsInitialized.
                RaisePropertyChangedForAllProperties();

            }
            catch (Exception ex)
            {
                SetupViewModel.OnHandleException(ex,
                          VelreLor.SetupInfrastructure.Properties.Resources.IDS_LOAD_DATA_FAILED);

            }
            finally
            {
                SetupViewModel.SetBusy(false);
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Returns true for any input, even an empty one, when the APM data file is absent, because
        /// that gate comes first. Otherwise null or empty input returns false without setting an
        /// error. A non-empty code is looked up case-insensitively; if AP is not installed no
        /// lookup happens and every code is rejected with the invalid-approval message. On a match
        /// the list's spelling is stored: typing ab12 when the list holds AB12 stores AB12.
        /// </summary>
        public async Task<bool> ValidateApprovalAsync(string code)
        {
            if (!_apmAvailable)
            {
                return true;
            }
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            _setupViewModel.SetBusy(true);
            try
            {
                APApprovalList entity = null;
                if (_apInstalled)
                {
                    // SingleOrDefault throws if two entries match case-insensitively. That
                    // exception is caught below and reported with the invalid-approval message,
                    // and the method returns false.
                    entity = (await _setupViewModel.GetAllAPApprovalListAsync())
                        .SingleOrDefault(
                            cache =>
                            string.Compare(cache.ApprovalID, code, StringComparison.OrdinalIgnoreCase) == 0);
                }
                if (entity == null)
                {

                    var errmsg = string.Format(
                                    CultureInfo.InvariantCulture,
                                     Resources.IDS_VALIDATION_APPROVALID_INVALID,
                                    code);
                    SetError("ApprovalID", errmsg);
                    return false;
                }
                // Goes through the setter, so an error already on ApprovalID is cleared only when
                // the stored value actually changes.
                ApprovalID = entity.ApprovalID;
                return true;
            }

            catch (Exception ex)
            {
                var msg = string.Format(
                                   CultureInfo.InvariantCulture,
                                  Resources.IDS_VALIDATION_APPROVALID_INVALID,
                                  code);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }

        /// <summary>
        /// Same flow as ValidateApprovalAsync, gated by the CMM data file and the CM installation
        /// flag. The code is checked against the bank list that also feeds the AP bank pick list,
        /// and the error and stored value go to APBankAccount.
        /// </summary>
        public async Task<bool> ValidateBankAsync(string code)
        {
            if (!_cmmAvailable)
            {
                return true;
            }
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            _setupViewModel.SetBusy(true);
            try
            {
                CMBankList entity = null;
                if (_cmInstalled)
                {
                    entity =
                        (await _setupViewModel.GetCMBankListForAPAsync()).SingleOrDefault(
                            cust => string.Compare(cust.BankAccount, code, StringComparison.OrdinalIgnoreCase) == 0);
                }
                if (entity == null)
                {

                    var errmsg = string.Format(
                                    CultureInfo.InvariantCulture,
                                     Resources.IDS_VALIDATION_BANKACCOUNT_INVALID,
                                    code);
                    SetError("APBankAccount", errmsg);
                    return false;
                }
                APBankAccount = entity.BankAccount;
                return true;
            }

            catch (Exception ex)
            {
                var msg = string.Format(
                                   CultureInfo.InvariantCulture,
                                  Resources.IDS_VALIDATION_BANKACCOUNT_INVALID,
                                  code);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }

        /// <summary>
        /// Accepts anything when the GLM file is absent. Otherwise it routes to the base-account or
        /// full-account check under the same condition as LoadCostAccountListItemsAsync. The
        /// helpers set and clear the busy flag themselves, so none is set here.
        /// </summary>
        public async Task<bool> ValidateCostAccountAsync(string code)
        {
            if (!_glmAvailable)
            {
                return true;
            }

            var result = _setupViewModel.GLRetrievalMethod == GLRetrievalMethod.UsePrefix && _setupViewModel.GLUsePrefix ?
                await ValidateCostAccountGLBaseAccountAsync(code) : await ValidateCostAccountGLAccountAsync(code);

            return result;
        }


        /// <summary>
        /// Gated by the GLM file, then rejects null or empty input without an error. The code is
        /// matched case-insensitively against full GL accounts, and no lookup happens when GL is
        /// not installed. After a match the control-type rules below may still reject it. Errors
        /// and the stored value go to RevenueAccountJREVACC.
        /// </summary>
        public async Task<bool> ValidateRevenueAccountAsync(string code)
        {
            if (!_glmAvailable)
            {
                return true;
            }
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            _setupViewModel.SetBusy(true);
            try
            {
                var entity = GLInstalled
                                 ? (await
                                    _setupViewModel.GetAllGLAccountListAsync()).SingleOrDefault(
                                        cust =>
                                        string.Compare(cust.PrimaryKey, code, StringComparison.OrdinalIgnoreCase) == 0)
                                 : null;
                if (entity == null)
                {

                    var errmsg = string.Format(
                       CultureInfo.InvariantCulture,
                       Resources.IDS_VALIDATION_REVENUEACCOUNT_INVALID,
                       code);
                    SetError("RevenueAccountJREVACC", errmsg);
                    return false;
                }

                // With control account types in use, a non-control account always fails. A control
                // account of another type than Revenue is judged by its WarningLevel: DoNotWarn
                // accepts it, Warn asks the user and accepts only on confirmation, and Error
                // rejects it. A WarningLevel that matches no case leaves the switch, and the
                // account is accepted.
                if (_setupViewModel.GlUsingControlAccountTypes)
                {
                    if (!entity.ControlAccount)
                    {
                        SetError("RevenueAccountJREVACC", Resources.IDS_VALIDATION_CONTROLTYPE_ERROR);
                        return false;
                    }
                    if (entity.ControlAccountType != ControlAccountType.Revenue)
                    {
                        switch (entity.WarningLevel)
                        {
                            case ControlAccountWarningLevel.DoNotWarn:
                                break;
                            case ControlAccountWarningLevel.Warn:
                                // Makes this page the parent's current page view before the
                                // dialog. The dialog's bool result is used directly, so validation
                                // waits on the user's answer.
                                SetupViewModel.ContentViewModel.CurrentPageView = this;
                                var result = SetupViewModel.OnShowConfirmationDialog(
                                    null, Resources.IDS_VALIDATION_CONTROLTYPE_WARNING);

                                if (!result)
                                {
                                    SetError("RevenueAccountJREVACC",
                                        Resources.IDS_VALIDATION_CONTROLTYPE_ERROR);
                                    return false;
                                }

                                break;
                            case ControlAccountWarningLevel.Error:
                                SetError("RevenueAccountJREVACC",
                                    Resources.IDS_VALIDATION_CONTROLTYPE_ERROR);
                                return false;
                        }
                    }
                }

                // ClearError comes before the assignment because the setter clears errors only
                // when the value differs. Re-validating an unchanged code would otherwise leave
                // the old error in place.
                ClearError("RevenueAccountJREVACC");
                RevenueAccountJREVACC = entity.PrimaryKey;
                return true;
            }
            catch (Exception ex)
            {
                var msg = string.Format(
                   CultureInfo.InvariantCulture,
                   Resources.IDS_VALIDATION_REVENUEACCOUNT_INVALID,
                   code);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }

        /// <summary>
        /// Checks run in this order. Nothing is checked when GL is not installed or the prefix has
        /// not changed since the last Model swap. An empty code is then a required-entry error,
        /// even when the GLM file is missing. Only after that does a missing GLM file accept the
        /// value. A non-empty code is matched case-insensitively against the first item of each
        /// full-prefix tuple.
        /// </summary>
        public async Task<bool> ValidateCostAccountPrefixAsync(string code)
        {
            if (!GLInstalled || !_CostAccountPrefixChangedByUser)
            {
                return true;
            }
            if (string.IsNullOrEmpty(code))
            {
                SetError("CostAccountPrefix", Resources.IDS_REQUIREDENTRY);
                return false;
            }
            if (!_glmAvailable)
            {
                return true;
            }
            _setupViewModel.SetBusy(true);
            try
            {

                var entity = (await _setupViewModel.GetAllGLFullPrefixListAsync()).SingleOrDefault(
                    cust => string.Compare(cust.Item1, code, StringComparison.OrdinalIgnoreCase) == 0);
                if (entity == null)
                {

                    var errmsg = string.Format(
                                    CultureInfo.InvariantCulture,
                                        Resources.IDS_VALIDATION_COSTACCOUNTPREFIX_INVALID,
                                    code);
                    SetError("CostAccountPrefix", errmsg);
                    return false;
                }

                // Storing the list's spelling goes through the setter, which also sets
                // _CostAccountPrefixChangedByUser; if the spelling is already identical the setter
                // does nothing.
                CostAccountPrefix = entity.Item1;

                return true;
            }

            catch (Exception ex)
            {
                var msg = string.Format(
                                   CultureInfo.InvariantCulture,
                                  Resources.IDS_VALIDATION_COSTACCOUNTPREFIX_INVALID,
                                  code);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }
        /// <summary>
        /// Validates and stores the cost of sales account. A miss, a non-control account or a
        /// rejected control type puts its error on CostofSalesAccount, and the control-type checks
        /// expect Expense. The flow otherwise matches ValidateRevenueAccountAsync.
        /// </summary>
        public async Task<bool> ValidateGLAccountAsync(string code)
        {
            if (!_glmAvailable)
            {
                return true;
            }
            if (string.IsNullOrEmpty(code))
            {

                return false;
            }
            _setupViewModel.SetBusy(true);
            try
            {
                // When GL is not installed the lookup is skipped entirely, leaving entity null so
                // the code is rejected.
                var entity = GLInstalled
                                 ? (await
                                    _setupViewModel.GetAllGLAccountListAsync()).SingleOrDefault(
                                        cust =>
                                        string.Compare(cust.PrimaryKey, code, StringComparison.OrdinalIgnoreCase) == 0)
                                 : null;
                if (entity == null)
                {

                    var errmsg = string.Format(
                       CultureInfo.InvariantCulture,
                       Resources.IDS_VALIDATION_GLACCOUNT_INVALID,
                       code);
                    SetError("CostofSalesAccount", errmsg);
                    return false;
                }

                if (_setupViewModel.GlUsingControlAccountTypes)
                {
                    if (!entity.ControlAccount)
                    {
                        SetError("CostofSalesAccount", Resources.IDS_VALIDATION_CONTROLTYPE_ERROR);
                        return false;
                    }
                    if (entity.ControlAccountType != ControlAccountType.Expense)
                    {
                        switch (entity.WarningLevel)
                        {
                            case ControlAccountWarningLevel.DoNotWarn:
                                break;
                            case ControlAccountWarningLevel.Warn:
                                SetupViewModel.ContentViewModel.CurrentPageView = this;
                                var result = SetupViewModel.OnShowConfirmationDialog(
                                    null, Resources.IDS_VALIDATION_CONTROLTYPE_WARNING);

                                if (!result)
                                {
                                    SetError("CostofSalesAccount",
                                        Resources.IDS_VALIDATION_CONTROLTYPE_ERROR);
                                    return false;
                                }
                               
                                break;
                            case ControlAccountWarningLevel.Error:
                                SetError("CostofSalesAccount",
                                    Resources.IDS_VALIDATION_CONTROLTYPE_ERROR);
                                return false;
                        }
                    }
                }

                // Cleared explicitly for the same reason as in ValidateRevenueAccountAsync: the
                // setter skips ClearError when the value is unchanged.
                ClearError("CostofSalesAccount");
                CostofSalesAccount = entity.PrimaryKey;
                return true;
            }
            catch (Exception ex)
            {
                var msg = string.Format(
                   CultureInfo.InvariantCulture,
                   Resources.IDS_VALIDATION_GLACCOUNT_INVALID,
                   code);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }

        /// <summary>
        /// Every tax-group validator has this shape. Any input is accepted while AP is not using
        /// taxes, and null or empty input is rejected without an error. Otherwise the code is
        /// matched case-insensitively against the TX tax group list and the list's spelling is
        /// stored in the matching property. No installation flag is checked, so the lookup always
        /// runs once taxes are in use.
        /// </summary>
        public async Task<bool> ValidateOtherTaxGroupAsync(string taxgroup)
        {
            if (!_apUsingTaxes)
            {
                return true;
            }
            if (string.IsNullOrEmpty(taxgroup))
            {
                return false;
            }

            _setupViewModel.SetBusy(true);
            try
            {
                var entity = (await _setupViewModel.GetAllTXTaxGroupListAsync()).SingleOrDefault(
                        item => string.Compare(item.TaxGroup, taxgroup, StringComparison.OrdinalIgnoreCase) == 0);

                if (entity == null)
                {
                    var errmsg = string.Format(
                           CultureInfo.InvariantCulture,
                           Resources.IDS_TAXGROUP_INVALID,
                           taxgroup);
                    SetError("OtherTaxGroup", errmsg);
                    return false;
                }

                OtherTaxGroup = entity.TaxGroup;
                return true;
            }
            catch (Exception ex)
            {
                var msg = string.Format(
                   CultureInfo.InvariantCulture,
                   Resources.IDS_VALIDATION_GLACCOUNT_INVALID,
                   taxgroup);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }

        /// <summary>
        /// Same flow as ValidateOtherTaxGroupAsync, with the error and the stored value on
        /// OverheadTaxGroup.
        /// </summary>
        public async Task<bool> ValidateOverheadTaxGroupAsync(string taxgroup)
        {
            if (!_apUsingTaxes)
            {
                return true;
            }
            if (string.IsNullOrEmpty(taxgroup))
            {
                return false;
            }

            _setupViewModel.SetBusy(true);
            try
            {
                var entity = (await _setupViewModel.GetAllTXTaxGroupListAsync()).SingleOrDefault(
                        item => string.Compare(item.TaxGroup, taxgroup, StringComparison.OrdinalIgnoreCase) == 0);

                if (entity == null)
                {
                    var errmsg = string.Format(
                           CultureInfo.InvariantCulture,
                           Resources.IDS_TAXGROUP_INVALID,
                           taxgroup);
                    SetError("OverheadTaxGroup", errmsg);
                    return false;
                }

                OverheadTaxGroup = entity.TaxGroup;
                return true;
            }
            catch (Exception ex)
            {
                var msg = string.Format(
                   CultureInfo.InvariantCulture,
                   Resources.IDS_VALIDATION_GLACCOUNT_INVALID,
                   taxgroup);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }


        /// <summary>
        /// Same flow as ValidateOtherTaxGroupAsync, with the error and the stored value on
        /// EquipmentTaxGroup.
        /// </summary>
        public async Task<bool> ValidateEquipmentTaxGroupAsync(string taxgroup)
        {
            if (!_apUsingTaxes)
            {
                return true;
            }
            if (string.IsNullOrEmpty(taxgroup))
            {
                return false;
            }

            _setupViewModel.SetBusy(true);
            try
            {
                var entity = (await _setupViewModel.GetAllTXTaxGroupListAsync()).SingleOrDefault(
                        item => string.Compare(item.TaxGroup, taxgroup, StringComparison.OrdinalIgnoreCase) == 0);

                if (entity == null)
                {
                    var errmsg = string.Format(
                           CultureInfo.InvariantCulture,
                           Resources.IDS_TAXGROUP_INVALID,
                           taxgroup);
                    SetError("EquipmentTaxGroup", errmsg);
                    return false;
                }

                EquipmentTaxGroup = entity.TaxGroup;
                return true;
            }
            catch (Exception ex)
            {
                var msg = string.Format(
                   CultureInfo.InvariantCulture,
                   Resources.IDS_TAXGROUP_INVALID,
                   taxgroup);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }

        /// <summary>
        /// Same flow as ValidateOtherTaxGroupAsync, with the error and the stored value on
        /// SubcontractTaxGroup.
        /// </summary>
        public async Task<bool> ValidateSubcontractTaxGroupAsync(string taxgroup)
        {
            if (!_apUsingTaxes)
            {
                return true;
            }
            if (string.IsNullOrEmpty(taxgroup))
            {
                return false;
            }

            _setupViewModel.SetBusy(true);
            try
            {
                var entity = (await _setupViewModel.GetAllTXTaxGroupListAsync()).SingleOrDefault(
                        item => string.Compare(item.TaxGroup, taxgroup, StringComparison.OrdinalIgnoreCase) == 0);

                if (entity == null)
                {
                    var errmsg = string.Format(
                           CultureInfo.InvariantCulture,
                           Resources.IDS_TAXGROUP_INVALID,
                           taxgroup);
                    SetError("SubcontractTaxGroup", errmsg);
                    return false;
                }

                SubcontractTaxGroup = entity.TaxGroup;
                return true;
            }
            catch (Exception ex)
            {
                var msg = string.Format(
                   CultureInfo.InvariantCulture,
                   Resources.IDS_TAXGROUP_INVALID,
                   taxgroup);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }

        /// <summary>
        /// Same flow as ValidateOtherTaxGroupAsync, with the error and the stored value on
        /// MaterialTaxGroup.
        /// </summary>
        public async Task<bool> ValidateMaterialTaxGroupAsync(string taxgroup)
        {
            if (!_apUsingTaxes)
            {
                return true;
            }
            if (string.IsNullOrEmpty(taxgroup))
            {
                return false;
            }

            _setupViewModel.SetBusy(true);
            try
            {
                var entity = (await _setupViewModel.GetAllTXTaxGroupListAsync()).SingleOrDefault(
                        item => string.Compare(item.TaxGroup, taxgroup, StringComparison.OrdinalIgnoreCase) == 0);

                if (entity == null)
                {
                    var errmsg = string.Format(
                           CultureInfo.InvariantCulture,
                           Resources.IDS_TAXGROUP_INVALID,
                           taxgroup);
                    SetError("MaterialTaxGroup", errmsg);
                    return false;
                }

                MaterialTaxGroup = entity.TaxGroup;
                return true;
            }
            catch (Exception ex)
            {
                var msg = string.Format(
                   CultureInfo.InvariantCulture,
                   Resources.IDS_TAXGROUP_INVALID,
                   taxgroup);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }

        /// <summary>
        /// Same flow as ValidateOtherTaxGroupAsync, with the error and the stored value on
        /// LaborTaxGroup.
        /// </summary>
        public async Task<bool> ValidateLaborTaxGroupAsync(string taxgroup)
        {
            if (!_apUsingTaxes)
            {
                return true;
            }

            if (string.IsNullOrEmpty(taxgroup))
            {
                return false;
            }

            _setupViewModel.SetBusy(true);
            try
            {
                var entity = (await _setupViewModel.GetAllTXTaxGroupListAsync()).SingleOrDefault(
                        item => string.Compare(item.TaxGroup, taxgroup, StringComparison.OrdinalIgnoreCase) == 0);

                if (entity == null)
                {
                    var errmsg = string.Format(
                           CultureInfo.InvariantCulture,
                           Resources.IDS_TAXGROUP_INVALID,
                           taxgroup);
                    SetError("LaborTaxGroup", errmsg);
                    return false;
                }

                LaborTaxGroup = entity.TaxGroup;
                return true;
            }
            catch (Exception ex)
            {
                var msg = string.Format(
                   CultureInfo.InvariantCulture,
                   Resources.IDS_TAXGROUP_INVALID,
                   taxgroup);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }
        #endregion

        #region Validation Helpers



        /// <summary>
        /// Raises change notifications for a fixed list of eighteen names and is called both after
        /// initialization and on each Model swap. It raises nothing for Name, the MaxLength and
        /// Capitalization settings, the installed and available flags other than ARInstalled, the
        /// descriptions other than labor, UsingGLPrefix, the two Using rules or IsInitialized.
        /// </summary>
        private void RaisePropertyChangedForAllProperties()
        {
            RaisePropertyChanged("OnHold");
            RaisePropertyChanged("ApprovalID");
            RaisePropertyChanged("APBankAccount");
            RaisePropertyChanged("LaborTaxGroup");
            RaisePropertyChanged("MaterialTaxGroup");
            RaisePropertyChanged("SubcontractTaxGroup");
            RaisePropertyChanged("EquipmentTaxGroup");
            RaisePropertyChanged("OverheadTaxGroup");
            RaisePropertyChanged("OtherTaxGroup");
            RaisePropertyChanged("CostAccountGroup");
            RaisePropertyChanged("CostAccountPrefix");
            RaisePropertyChanged("CostAccount");
            RaisePropertyChanged("CostofSalesAccount");
            RaisePropertyChanged("RevenueAccountJREVACC");
            RaisePropertyChanged("RevenueRecogMethod");
            RaisePropertyChanged("ARInstalled");
            RaisePropertyChanged("LaborDescription");
            RaisePropertyChanged("GLInterfaceActive");

        }

        /// <summary>
        /// Cost account check used when costs are retrieved by prefix: the code must be a GL base
        /// account. Null or empty input returns false without an error. A miss reports the
        /// base-account message on CostAccount, and the same Expense control-type rules as the
        /// full-account check apply.
        /// </summary>
        private async Task<bool> ValidateCostAccountGLBaseAccountAsync(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            _setupViewModel.SetBusy(true);
            try
            {
                // As elsewhere, the lookup runs only when GL is installed; otherwise entity stays
                // null and the code is rejected.
                var entity = GLInstalled
                                 ? (await
                                    _setupViewModel.GetAllGLBaseAccountListAsync()).SingleOrDefault(
                                        cust =>
                                        string.Compare(cust.PrimaryKey, code, StringComparison.OrdinalIgnoreCase) == 0)
                                 : null;
                if (entity == null)
                {

                    var errmsg = string.Format(
                       CultureInfo.InvariantCulture,
                       Resources.IDS_VALIDATION_GLBASEACCOUNT_INVALID,
                       code);
                    SetError("CostAccount", errmsg);
                    return false;
                }

                if (_setupViewModel.GlUsingControlAccountTypes)
                {
                    if (!entity.ControlAccount)
                    {
                        SetError("CostAccount", Resources.IDS_VALIDATION_CONTROLTYPE_ERROR);
                        return false;
                    }
                    if (entity.ControlAccountType != ControlAccountType.Expense)
                    {
                        switch (entity.WarningLevel)
                        {
                            case ControlAccountWarningLevel.DoNotWarn:
                                break;
                            case ControlAccountWarningLevel.Warn:
                                SetupViewModel.ContentViewModel.CurrentPageView = this;
                                var result = SetupViewModel.OnShowConfirmationDialog(
                                    null, Resources.IDS_VALIDATION_CONTROLTYPE_WARNING);

                                if (!result)
                                {
                                    SetError("CostAccount",
                                        Resources.IDS_VALIDATION_CONTROLTYPE_ERROR);
                                    return false;
                                }

                                break;
                            case ControlAccountWarningLevel.Error:
                                SetError("CostAccount",
                                    Resources.IDS_VALIDATION_CONTROLTYPE_ERROR);
                                return false;
                        }
                    }

                }
                // Cleared before the assignment because the CostAccount setter leaves errors in
                // place when the value is unchanged.
                ClearError("CostAccount");
                CostAccount = entity.PrimaryKey;
                return true;
            }
            catch (Exception ex)
            {
                var msg = string.Format(
                   CultureInfo.InvariantCulture,
                   Resources.IDS_VALIDATION_GLBASEACCOUNT_INVALID,
                   code);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }

        /// <summary>
        /// Full GL account version of the cost account check. The control-type rules are identical,
        /// but a miss reports the general GL account message rather than the base-account one.
        /// </summary>
        private async Task<bool> ValidateCostAccountGLAccountAsync(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            _setupViewModel.SetBusy(true);
            try
            {
                var entity = GLInstalled
                                 ? (await
                                    _setupViewModel.GetAllGLAccountListAsync()).SingleOrDefault(
                                        cust =>
                                        string.Compare(cust.PrimaryKey, code, StringComparison.OrdinalIgnoreCase) == 0)
                                 : null;
                if (entity == null)
                {

                    var errmsg = string.Format(
                       CultureInfo.InvariantCulture,
                       Resources.IDS_VALIDATION_GLACCOUNT_INVALID,
                       code);
                    SetError("CostAccount", errmsg);
                    return false;
                }

                if (_setupViewModel.GlUsingControlAccountTypes)
                {
                    if (!entity.ControlAccount)
                    {
                        SetError("CostAccount", Resources.IDS_VALIDATION_CONTROLTYPE_ERROR);
                        return false;
                    }
                    if (entity.ControlAccountType != ControlAccountType.Expense)
                    {
                        switch (entity.WarningLevel)
                        {
                            case ControlAccountWarningLevel.DoNotWarn:
                                break;
                            case ControlAccountWarningLevel.Warn:
                                SetupViewModel.ContentViewModel.CurrentPageView = this;
                                var result = SetupViewModel.OnShowConfirmationDialog(
                                    null, Resources.IDS_VALIDATION_CONTROLTYPE_WARNING);

                                if (!result)
                                {
                                    SetError("CostAccount",
                                        Resources.IDS_VALIDATION_CONTROLTYPE_ERROR);
                                    return false;
                                }

                                break;
                            case ControlAccountWarningLevel.Error:
                                SetError("CostAccount",
                                    Resources.IDS_VALIDATION_CONTROLTYPE_ERROR);
                                return false;
                        }
                    }

                }
                ClearError("CostAccount");
                CostAccount = entity.PrimaryKey;
                return true;
            }
            catch (Exception ex)
            {
                var msg = string.Format(
                   CultureInfo.InvariantCulture,
                   Resources.IDS_VALIDATION_GLACCOUNT_INVALID,
                   code);
                _setupViewModel.OnHandleException(ex, msg);

            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

            return false;
        }

        #endregion

        #region Audits

        /// <summary>
        /// Turns a property name and raw value into a label and display value for an audit entry. A
        /// null or empty name, or a name with no case, yields null. String fields use the value as
        /// string, so a non-string value gives a null second item.
        /// </summary>
        public Tuple<string, string> FormatValueForAudit(string propertyname, object value)
        {
            if (string.IsNullOrEmpty(propertyname))
            {
                return null;
            }
            var str = value as string;
            switch (propertyname)
            {
                case "ApprovalID":
                    // The label is the custom authorization description, which is null if
                    // initialization has not run.
                    return new Tuple<string, string>(AuthorizationDescription, str);
                case "APBankAccount":
                    return new Tuple<string, string>("AP bank", str);
                case "CostAccountGroup":
                    // value as short? gives null for anything but a boxed short, including a boxed
                    // int 2, and GetValueOrDefault turns null into 0. Traced: (short)1 gives Group
                    // A, (short)2 gives Group B, and (short)3, (short)0 or a boxed int all give
                    // Group C.
                    var accountGroup = value as short?;
                    var accountG = accountGroup.GetValueOrDefault();
                    var s = accountG == 2 ? "Group B" : accountG == 1 ? "Group A" : "Group C";
                    return new Tuple<string, string>("Cost account group", s);
                case "CostAccountPrefix":
                    return new Tuple<string, string>("GL account prefix", str);
                case "CostAccount":
                    return new Tuple<string, string>("Cost account", str);
                case "LaborTaxGroup":
                    // With a labor description of Labor the label reads Labor Tax Group. Before
                    // initialization the description is null, which string.Format renders as
                    // empty, so the label starts with a space.
                    return new Tuple<string, string>(
                        string.Format(CultureInfo.InvariantCulture, "{0} Tax Group", LaborDescription), str);
                case "MaterialTaxGroup":
                    return new Tuple<string, string>("Material Tax Group", str);
                case "SubcontractTaxGroup":
                    return new Tuple<string, string>("Subcontract Tax Group", str);
                case "EquipmentTaxGroup":
                    return new Tuple<string, string>(
                        string.Format(CultureInfo.InvariantCulture, "{0} Tax Group", EquipmentDescription), str);
                case "OverheadTaxGroup":
                    return new Tuple<string, string>("Overhead Tax Group", str);
                case "OtherTaxGroup":
                    return new Tuple<string, string>("Other Tax Group", str);
                case "CostofSalesAccount":
                    return new Tuple<string, string>("Cost of sales account", str);
                case "RevenueAccountJREVACC":
                    return new Tuple<string, string>("Revenue account", str);
                case "RevenueRecogMethod":
                    // Same unboxing rule: only a boxed short 1 reads Percent complete, while 0, 2,
                    // null or a boxed int all read Completed contract.
                    var recogMethod = (value as short?).GetValueOrDefault();
                    var recognition = recogMethod == 1 ? "Percent complete" : "Completed contract";
                    return new Tuple<string, string>("Revenue recognition", recognition);
            }
            return null;
        }

        /// <summary>
        /// Synchronous final check. When the parent uses a GL prefix, an empty prefix is an error
        /// whether or not _CostAccountPrefixChangedByUser is set, which catches a prefix that was
        /// never edited and so was skipped by ValidateCostAccountPrefixAsync. Every other field is
        /// accepted here.
        /// </summary>
        public bool ValidateBeforeSave()
        {
            if (UsingGLPrefix && string.IsNullOrEmpty(CostAccountPrefix))
            {
                SetError("CostAccountPrefix", Resources.IDS_REQUIREDENTRY);
                return false;
            }

            return true;
        }
        #endregion
    }
}
