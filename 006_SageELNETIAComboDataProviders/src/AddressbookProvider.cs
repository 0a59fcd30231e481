using Sage.AOF;
using Sage.AOF.Standard.Framework.Entity;
using Sage.Business.AOF;
using Sage.Business.Security;
using Sage.Core;
using Sage.Data.ELNETIA;
using Sage.Windows.Forms.ELNETIA.Shared;
using Sage.Windows.Forms.SyncfusionExtensions;
using Sage.Xml;
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Sage.ELNETIA.ComboDataProviders
{
	/// <summary>
	/// Implements functionality for a custom sql combo box data provider.
    /// This specific implementation provides dataset for populating the 
    /// grid and returning the results when an item is selected.
	/// </summary>
    public class ABProvider : ListDataProvider, ITakePickListResult, ISupportInitialize
	{
        #region Private Members and Constants

        private bool _allowQuickAdd;
        private string _jobNumber;
        private SecurityType _securityType;
        private ABPicklist _pickList;
        private TaskSession _taskSession;
        /// <summary>
        /// Shared through the task session, so every provider in the same session reuses one
        /// JobContactList per job number.
        /// </summary>
        private Dictionary<string, JobContactList> _jclCache;
        
        private JobContactList _currentJCL;

        // --- Application Security Task IDs
        private const short TASK_PJ_SETUP_COMPANY = 4100;
        private const short TASK_PJ_SETUP_PERSON = 4200;
        private const short TASK_AB_SETUP_COMPANY = 3100;
        private const short TASK_AB_SETUP_PERSON = 3200;

        // --- Task Session Cache Keys
        private const string JCL_CACHE_KEY = "ABProvider.JCLCache";
        /// <summary>
        /// The unfiltered table is cached per command text, so providers using the same command
        /// share one table.
        /// </summary>
        private const string UNFILTERED_DATA_CACHE_FORMAT = "ABProvider.UnfilteredDataCache({0})";
        private const string LOOKUP_COMPARER_KEY = "ABProvider.LookupComparer";

	    #endregion

        #region Fields & Constructor

        /// <summary>
        /// Provides access (lazy-load) to unfiltered lookup data for doing filtered queries client-side.
        /// </summary>
        private string _unfilteredDataCommand = "";
        /// <summary>
        /// Simple way of keeping track of data parameters that will be valid for returning unfiltered lookup data.
        /// </summary>
        private Hashtable _unfilteredDataInputParams = new Hashtable();
        /// <summary>
        /// Initializes a new instance of a <see cref="ABProvider"/>.
        /// </summary>
        public ABProvider() : this(null) {}
        /// <summary>
        /// Initializes a new instance of a <see cref="ABProvider"/>.
        /// </summary>
        /// <param name="taskSession">Allows specification of the task session from which to grab cache info.</param>
        public ABProvider(TaskSession taskSession)
        {
            // Use a new task session unless otherwise specified in this constructor.
            if (taskSession == null)
                _taskSession = new TaskSession();
            else
                _taskSession = taskSession;

            // Must run before anything reads _jclCache.
            SetupSessionCache();

            ValueMember = "GMCTID";
            DisplayMember = "GMCTNAM";

            // set the default table and hidden columns
            SourceTableName = "ABM_MASTER_GROUP_MEMBER";
            HiddenColumns.AddRange(new string[] { "GMCTID", "GMTYPE" });
            // Starts empty so GridDataSource falls back to the base source until a job is set.
            JobNumber = string.Empty;
        }

        private void SetupSessionCache()
        {
            if (!_taskSession.Contains(ABProvider.JCL_CACHE_KEY))
                _taskSession.AddValue(ABProvider.JCL_CACHE_KEY, new Dictionary<string, JobContactList>());

            _jclCache = (Dictionary<string, JobContactList>)_taskSession.GetValue(ABProvider.JCL_CACHE_KEY);
        }

        #endregion

        #region Event

        public override event EventHandler DataSourceRequeried;

        #endregion

        #region ListDataProvider

        /// <summary>
        /// JobNumber property exposes the associated Job 
        /// </summary>
        [Browsable(false)]
        public string JobNumber
        {
            set
            {
                if (value != _jobNumber)
                {
                    _jobNumber = value;

                    // Detaching keeps the old job's list, which stays cached, from raising
                    // DataSourceRequeried on this provider after the switch.
                    if (_currentJCL != null && _currentJCL.JobNumber != _jobNumber)
                    {
                        _currentJCL.CacheRequeried -= new EventHandler<EventArgs>(JobContactList_CacheRequeried);
                        _currentJCL = null;
                    }

                    // Consumers are notified only after EndInit, so designer property assignment
                    // raises no requery.
                    if (initDone && this.DataSourceRequeried != null)
                        this.DataSourceRequeried(this, EventArgs.Empty);
                }
            }
            get { return _jobNumber; }
        }

        /// <summary>
        /// AllowQuickAdd expposes a flag allowing user to QuickAdd Name 
        /// </summary>
        [Category("Grid Data")]
        [Description("Allow Quick Add")]
        public bool AllowQuickAdd
        {
            set { _allowQuickAdd = value; }
            get { return _allowQuickAdd; }
        }

        /// <summary>
        /// SecurityUsed exposes the explicit security level to use when QickAdding the name
        /// </summary>
        [Category("Grid Data")]
        [Description("Security used for Quick Add")]
        public SecurityType SecurityUsed
        {
            set { _securityType = value; }
            get { return _securityType; }
        }

        /// <summary>
        /// PickList exposes the ELNETIA call to the contact management
        /// </summary>
        [Category("Grid Data")]
        [Description("The ABPicklist used to create and add contacts")]
        public ABPicklist PickList
        {
            set { _pickList = value; }
            get { return _pickList; }
        }

        /// <summary>
        /// Used when updating the dataset for a combobox.  Knows how to take the drop down structure and translate
        /// it into the value key pair we need.
        /// </summary>
        public FRLookupComparer<string, string> Comparer
        {
            get 
            {
                // One comparer is created per task session under a fixed key and then reused. It
                // is bound to the unfiltered table that exists at that first call.
                if (!_taskSession.Contains(LOOKUP_COMPARER_KEY))
                    _taskSession.AddValue(LOOKUP_COMPARER_KEY, new FRLookupComparer<string, string>(this.UnfilteredGridDataSource, "GMCTID", "GMCTNAM"));

                return (FRLookupComparer<string, string>)_taskSession.GetValue(LOOKUP_COMPARER_KEY); 
            }
        }

        [Browsable(false)]
        public new string DisplayMember
        {
            set { base.DisplayMember = value; }
            get { return base.DisplayMember; }
        }

        [Browsable(false)]
        public new StringCollection HiddenColumns
        {
            get { return base.HiddenColumns; }
        }

        [Browsable(false)]
        public new string ValueMember
        {
            set { base.ValueMember = value; }
            get { return base.ValueMember; }
        }

        [Browsable(false)]
        public new string SourceTableName
        {
            get { return base.SourceTableName; }
            set { base.SourceTableName = value; }
        }
        
        [Browsable(false)]
        public new string Command
        {
            set { base.Command = value; }
            get { return base.Command; }
        }

        [Browsable(false)]
        public new Hashtable InputParams
        {
            get { return base.InputParams; }
        }

        [Browsable(false)]
        public new string ReturnTableName
        {
            // Always reads back empty; assignments are ignored.
            set {}
            get { return string.Empty; }
        }

        /// <summary>
        /// Sets the contact selected in the pick list on the combo box
        /// </summary>
        /// <param name="pickListSelection">ID of the selected contact</param>
        /// <param name="controlForResults">The combo box that receives the contact</param>
        public void SetResultFromPickList(string pickListSelection, Control controlForResults)
        {

            // The control is validated before the ID, so a wrong control type is reported first.
            if (!(controlForResults is ComboBoxExt1)) throw new ArgumentException("SetResultFromPickList expected a ComboBoxExt1", "controlForResults");
            if (pickListSelection == null) throw new ArgumentNullException("pickListSelection", "Contact ID is null");

            ComboBoxExt1 cboEditBox = (ComboBoxExt1)controlForResults;

            // A contact not already in the list is fetched and appended locally rather than
            // requerying the whole job list.
            if (false == FindExactValueMember(pickListSelection))
            {
                DataRow dataRowContact = GetContactByID(pickListSelection);
                if (dataRowContact != null)
                {
                    // Because this code knows the contact is new (not previously on this contact list) 
                    // it will inform the currently cached contact list that it needs to import this row
                    if (CurrentJCL != null)
                        CurrentJCL.AddContact(dataRowContact);

                    // We also need to alert the local combo's datasource of the newly added row because we want to requery, blindly add another query
                    if (FindExactMatch(pickListSelection, ValueMember, UnfilteredGridDataSource) == null)
                        UnfilteredGridDataSource.Rows.Add(new object[] { dataRowContact["CTNAME"].ToString(), pickListSelection });

                    // Inform those interested that we have expanded this contact list (which probably has a corresponding effect on the ELNETIA UI)
                    if (this.JobContactListExpanded != null)
                        this.JobContactListExpanded(this, EventArgs.Empty);


                    // We want to force this cboEditBox to requery its combo list (to which the above row now belongs);
                    //
                    // Calls requery implicitly, which will requery based on a filter that excludes the above row because
                    // combo is stuck in a request mode from above (i.e. doesn't know legitamate value has been entered).
                    cboEditBox.RestoreSavedValue(true);
                }
            }

            // Setting SelectedValue first makes SavedValue hold the display text that is then
            // copied into the text box.
            cboEditBox.SelectedValue = pickListSelection;
            cboEditBox.TextBox.Text = cboEditBox.SavedValue; 

            cboEditBox.Focus();
            cboEditBox.TextBox.SelectionLength = 0;
        }


        public event EventHandler<EventArgs> JobContactListExpanded;
        #endregion

        #region Override ComboDataProvider

        /// <summary>
        /// Raises cancel boolean on failure/success
        /// Generates PickList
        /// Calls searchDataForm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Listens for event.Cancel</param>
        public override void Validate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(PickList == null)
                throw new NullReferenceException("ABPicklist is null");

            ComboBoxExt1 editbox = (ComboBoxExt1)sender;

            // A SavedValue of 36 characters is taken as a GUID-formatted ID left by an earlier
            // pick that never became the selected value. It is applied before the typed text is
            // checked.
            if (editbox.SavedValue.Length == 36 && editbox.SelectedValue.ToString().Length == 0 && GetRow(editbox.SavedValue) != null)
            {
                SetResultFromPickList(editbox.SavedValue, editbox);
            }

            if (!e.Cancel)
            {
                if (editbox.TextBox.Text.Length > 0 && !FindExactDisplayMember(editbox.TextBox.Text))
                {
                    string foundGuid = "";
                    // More than one match shows a filtered picker, exactly one is used directly,
                    // and none offers quick add when security allows it or plain selection
                    // otherwise.
                    int countMatchInGCL = GetCountOfContactInGCL(editbox.TextBox.Text, out foundGuid);
                    string pickListSelection = string.Empty;
                    if (countMatchInGCL > 1)
                    {
                        pickListSelection = PickList.CallCreateContactDlg(editbox, OKToQuickAddCompany(), OKToQuickAddPerson(), PickList.CompanyViewAllowed, PickList.PersonViewAllowed, editbox.TextBox.Text, TextStyle.MULTIPLE_CONTACTS);
                    }
                    else if (countMatchInGCL == 1)
                    {
                        pickListSelection = foundGuid;
                    }
                    else if (OKToQuickAddCompany() || OKToQuickAddPerson())
                    {
                        pickListSelection = PickList.CallCreateContactDlg(editbox, OKToQuickAddCompany(), OKToQuickAddPerson(), PickList.CompanyViewAllowed, PickList.PersonViewAllowed, editbox.TextBox.Text, TextStyle.CREATE_A_CONTACT);
                    }
                    else
                    {
                        pickListSelection = PickList.CallCreateContactDlg(editbox, false, false, PickList.CompanyViewAllowed, PickList.PersonViewAllowed, editbox.TextBox.Text, TextStyle.SELECT_NO_QUICKADD);
                    }

                    // An empty result keeps focus in the combo by cancelling validation, with the
                    // text selected for retyping.
                    if (pickListSelection == string.Empty)
                    {
                        editbox.TextBox.SelectAll();
                        e.Cancel = true;
                        return;
                    }

                    SetResultFromPickList(pickListSelection, editbox);	
                }
            }
        }

        protected short TaskSetupCompany
        {
            // Any value other than AB, including the default PJ, uses the PJ task IDs.
            get { return SecurityUsed == SecurityType.AB ? TASK_AB_SETUP_COMPANY : TASK_PJ_SETUP_COMPANY; }
        }

        protected short TaskSetupPerson
        {
            get { return SecurityUsed == SecurityType.AB ? TASK_AB_SETUP_PERSON : TASK_PJ_SETUP_PERSON; }
        }

        /// <summary>
        /// UnfilteredDataCommand is the data command to use to get unfiltered data from the provider.
        /// </summary>
        /// <remarks>Used for determining a 'lookup' and providing helper classes (like FRLookupComparer) with the unfiltered datasource.</remarks>
        protected override string UnfilteredDataCommand
        {
            get { return _unfilteredDataCommand; }
            set { _unfilteredDataCommand = value; }
        }

        /// <summary>
        /// Contains any parameters that are required in addition to the command with the unfiltered data query.
        /// </summary>
        protected override Hashtable UnfilteredDataInputParams
        {
            get { return _unfilteredDataInputParams; }
        }

        /// <summary>
        /// UnfilteredGridDataSource provides filterable data based solely on the current commands.
        /// </summary>
        /// <remarks>
        /// The data is cached in a task session variable keyed by the unfiltered data command.
        /// </remarks>
        protected override DataTable UnfilteredGridDataSource
        {
            get 
            {
                // InvariantCulture keeps the cache key identical across user locales.
                string cacheKey = String.Format(System.Globalization.CultureInfo.InvariantCulture, UNFILTERED_DATA_CACHE_FORMAT, UnfilteredDataCommand);
                if (!_taskSession.Contains(cacheKey))
                    _taskSession.AddValue(cacheKey, GetUnfilteredData());

                return (DataTable)_taskSession.GetValue(cacheKey); 
            }
        }

        /// <summary>
        /// Returns the job contact list when a job is set, otherwise the base grid data source.
        /// </summary>
        public override DataTable GridDataSource
        {
            get
            {
                DataTable dataTable;

                if (!string.IsNullOrEmpty(JobNumber))
                {
                    // When neither view is allowed the full list is shown, although EndInit
                    // rejects that setup.
                    if (PickList.PersonViewAllowed && PickList.CompanyViewAllowed)
                        dataTable = this.CurrentJCL.EntireJCL;
                    else if (PickList.PersonViewAllowed)
                        dataTable = this.CurrentJCL.JCLOnlyPeople;
                    else if (PickList.CompanyViewAllowed)
                        dataTable = this.CurrentJCL.JCLOnlyCompanies;
                    else
                        dataTable = this.CurrentJCL.EntireJCL;
                }
                else
                {
                    dataTable = base.GridDataSource;
                }

                return dataTable;
            }
        }

        private JobContactList CurrentJCL
        {
            get
            {
                if (_currentJCL == null)
                    _currentJCL = _GetJCL();

                return _currentJCL;
            }
        }

        private JobContactList _GetJCL()
        {
            JobContactList jcl = null;

            if (!string.IsNullOrEmpty(JobNumber))
            {
                // Lists are created lazily and never removed, so they last as long as the task
                // session.
                if (!_jclCache.ContainsKey(JobNumber))
                    _jclCache.Add(JobNumber, new JobContactList(JobNumber));

                jcl = _jclCache[JobNumber];

                // Each call subscribes again, so this runs only when _currentJCL is null. The
                // JobNumber setter detaches before clearing it.
                if (jcl != null)
                    jcl.CacheRequeried += new EventHandler<EventArgs>(JobContactList_CacheRequeried);
            }

            return jcl;
        }

        private void JobContactList_CacheRequeried(object sender, EventArgs e)
        {
            if (this.DataSourceRequeried != null)
                this.DataSourceRequeried(this, EventArgs.Empty);
        }

        /// <summary>
        /// Force a requery on GridDataSource on the next accessor call.
        /// </summary>
        public override void Requery()
        {
            // With no job set, CurrentJCL is null and the base provider requeries instead.
            if (CurrentJCL != null)
                CurrentJCL.Requery();
            else
                base.Requery();
        }

        /// <summary>
        /// Lets code without a provider instance refresh a job's cached list. Nothing happens if
        /// the job or the cache is absent.
        /// </summary>
        public static void RequeryJCLCache(string jobNumber, TaskSession taskSession)
        {
            if (!string.IsNullOrEmpty(jobNumber))
                if (taskSession.Contains(JCL_CACHE_KEY))
                {
                    Dictionary<string, JobContactList> jclCache = (Dictionary<string, JobContactList>)taskSession.GetValue(JCL_CACHE_KEY);

                    if (jclCache.ContainsKey(jobNumber))
                        jclCache[jobNumber].Requery();
                }
        }

        /// <summary>
        /// Does a lookup to get contact information by ID
        /// </summary>
        /// <param name="contactID"></param>
        /// <returns></returns>
        protected DataRow GetContactByID(string contactID)
        {
            DataRow contactRow = null;

            IEntityService entityService = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());

            Hashtable inputParams = new Hashtable();
            inputParams.Add("@ID", contactID.Trim());

            DataSet ds = entityService.GetEntity("ABContact", "GetContactByID", inputParams);
            // Only the first matching row is used; no match returns null.
            DataTable dataTable = ds.Tables[0];
            if (dataTable.Rows.Count > 0)
                contactRow = dataTable.Rows[0];

            return contactRow;
        }

        #region Security

        /// <summary>
        /// Checks against security to see if user is allowed to make a new person or company
        /// </summary>
        /// <returns>True if the AccessAllowed and other private methods are true</returns>
        protected bool OKToQuickAddCompany()
        {
            if (PickList == null)
                throw new NullReferenceException("ABPicklist is null");

            if (AllowQuickAdd && PickList.CompanyViewAllowed)
            {
                if (SecurityServices.AccessAllowed(TaskSetupCompany, this.SecurityUsed.ToString()))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks against security to see if user is allowed to make a new person or company
        /// </summary>
        /// <returns>True if the AccessAllowed and other private methods are true</returns>
        protected bool OKToQuickAddPerson()
        {
            if (PickList == null)
                throw new NullReferenceException("ABPicklist is null");
            // Any exception from the security check denies quick add instead of failing
            // validation.
            try
            {
                if (AllowQuickAdd && PickList.PersonViewAllowed)
                {
                    if (SecurityServices.AccessAllowed(TaskSetupPerson, this.SecurityUsed.ToString()))
                        return true;
                }
                return false;
            }
            catch
            {
                // For scripting security will fail since Task256 needs impersonate permission so we short circuit.
                return false;
            }
        }

        #endregion


        #endregion

        protected int GetCountOfContactInGCL(string contactName, out string contactGuid)
        {
            if (PickList == null)
                throw new NullReferenceException("ABPicklist is null");
            
            int countPerson = 0;
            int countCompany = 0;

            IEntityService entityService = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());

            Hashtable inputParams = new Hashtable();
            inputParams.Add("@NAME", contactName);
            contactGuid = "";

            DataSet ds;

            if (PickList.PersonViewAllowed)
            {
                ds = entityService.GetEntity("ABContact", "GetPersonsByName", inputParams);
                DataTable persons = ds.Tables[0];
                countPerson = persons.Rows.Count;
                // An ID is captured only for a single match. When a person matched, a single
                // company match does not replace it.
                if (countPerson == 1)
                    contactGuid = persons.Rows[0]["PCTID"].ToString();
            }

            if (PickList.CompanyViewAllowed)
            {
                ds = entityService.GetEntity("ABContact", "GetCompaniesByName", inputParams);
                DataTable companies = ds.Tables[0];
                countCompany = companies.Rows.Count;
                if (countCompany == 1 && countPerson == 0)
                    contactGuid = companies.Rows[0]["CCTID"].ToString();
            }

            // With no name match in the address book, the typed text is tried against the current
            // list's display names, and the type is checked from the contact record.
            if (countPerson + countCompany == 0)
            {
                // Search for the value in the GCL (GridDataSource)
                DataRow rowFound = GetRowByDisplayMember(contactName);

                if (rowFound != null)
                {
                    // Since the displayName was found we know a contact guid present in our cached
                    // contact list, get a more complete row from the CTE in order to check the contact type
                    DataRow dataRowFromCTE = GetContactByID(rowFound["GMCTID"].ToString());
                    if (dataRowFromCTE != null)
                    {
                        if (PickList.PersonViewAllowed && Convert.ToInt32(dataRowFromCTE["CTTYPE"].ToString()) == (int)JCLContactType.Person)
                        {
                            contactGuid = rowFound["GMCTID"].ToString();
                            countPerson = 1;
                        }

                        if (PickList.CompanyViewAllowed && Convert.ToInt32(dataRowFromCTE["CTTYPE"].ToString()) == (int)JCLContactType.Company)
                        {
                            contactGuid = rowFound["GMCTID"].ToString();
                            countCompany = 1;
                        }
                    }
                }
            }

            // The ID is returned only for exactly one match. For example, one person plus one
            // company gives a count of 2 and an empty ID.
            if (countPerson + countCompany != 1)
                contactGuid = "";

            return countPerson + countCompany;
        }


        public enum SecurityType { PJ, AB }

        #region Data Initialization

        private bool initDone;

        /// <summary>
        /// Initializes ABProvider
        /// Called by the Addressbook ClassLibrary.cs
        /// In this class since Provider's Initialization Order is Always: 
        /// Provider constructor(s) called 
        /// Provider properties called by form designer (such as SetComboDataProviderInfo2)
        /// ISupportInitialize.BeginInit/EndInit if provider has those interfaces
        /// Initialize Protected Properties
        /// </summary>
        public void BeginInit()
        {
            initDone = false;
        }

        public void EndInit()
        {
            if (PickList == null)
                throw new NullReferenceException("ABPicklist is null");
            
            if (PickList.PersonViewAllowed == false && PickList.CompanyViewAllowed == false)
                throw new ArgumentException("Neither Person View Allowed or Company View Allowed are set to true.", "PickList PersonViewAllowed");

            // The job list command starts with an empty-GUID group ID. The job-specific list comes
            // from JobContactList when JobNumber is set.
            Command = "ABContact,GetJCL";
            string inputParamNameValue = "@GMGCTID";
            Guid jclId = Guid.Empty;
            SetInputParam(inputParamNameValue, jclId.ToString());

            // Our unfiltered data provides us a way to look stuff up client side (no command dependencies)
            // so we can filter by our first three characters and then go back to viewing the GetJCL view
            UnfilteredDataCommand = "ABContact,GetAllContacts";

            initDone = true;
        }

        #endregion


    }

    #region Helper Classes

    /// <summary>
    /// Individual Job Contact List
    /// Takes job number, exposes returned datasets
    /// </summary>
    internal class JobContactList
    {
        #region Private Members

        private string _jobNumber;
        private string _jclId;

        private DataTable _entireJCL;
        private DataTable _jclOnlyPeople;
        private DataTable _jclOnlyCompanies;

        private IEntityService _entityService;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructed with the passed in job number or Guid.Empty if none present
        /// </summary>
        /// <param name="jobNumber">string of Job #, empty if none</param>
        internal JobContactList(string jobNumber)
        {
            // Guid.Empty marks the ID as not yet looked up. JclId resolves it on first use.
            _jclId = Guid.Empty.ToString();
            _jobNumber = jobNumber;
        }
        #endregion

        #region Properties

        internal string JobNumber
        {
            get { return this._jobNumber; }
        }

        internal DataTable EntireJCL
        {
            get
            {
                if (_entireJCL == null)
                    _entireJCL = GetEntireJCL();

                return _entireJCL;
            }
        }

        internal DataTable JCLOnlyPeople
        {
            get
            {
                if (_jclOnlyPeople == null)
                    _jclOnlyPeople = GetJCLSubset(JCLContactType.Person);

                return _jclOnlyPeople; 
            }
        }

        internal DataTable JCLOnlyCompanies
        {
            get 
            {
                if (_jclOnlyCompanies == null)
                    _jclOnlyCompanies = GetJCLSubset(JCLContactType.Company);

                return _jclOnlyCompanies; 
            }
        }

        #endregion

        #region Private Methods

        private DataTable GetEntireJCL()
        {
            Hashtable inputParams = new Hashtable();
            inputParams.Add("@GMGCTID", this.JclId);
            
            DataSet dataSet = EntityService.GetEntity("ABContact", "GetJCL", inputParams);
              
            return dataSet.Tables[0];
        }

        private DataTable GetJCLSubset(JCLContactType jclContactType)
        {
            // Clone the EntireJCL
            DataTable jclSubset = EntireJCL.Clone();

            // Import the rows where GMTYPE == jclContactType
            DataRow[] dr = this.EntireJCL.Select(String.Format(System.Globalization.CultureInfo.InvariantCulture, "GMTYPE={0}", Convert.ToInt32(jclContactType)));
            foreach (DataRow r in dr)
                jclSubset.ImportRow(r);

            // Accept Changes
            jclSubset.AcceptChanges();

            return jclSubset;
        }

        #endregion

        #region Private Properties

        private IEntityService EntityService
        {
            get
            {
                if (_entityService == null)
                    _entityService = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());

                return _entityService;
            }
        }

        /// <summary>
        /// Gets the JCL Id from the Job whose key/ID is _jobNum and returns the ID
        /// </summary>
        private string JclId
        {
            get
            {
                // If the job has no list ID or the value cannot be parsed, it stays empty and the
                // lookup is tried again on the next read.
                if (_jclId == Guid.Empty.ToString())
                {
                    // get jclID from the jobnumber
                    Hashtable inputParams = new Hashtable();
                    inputParams.Add("@JOBNUM", _jobNumber);

                    object obj = EntityService.GetScalarInfo("Jobs", "GetJCLIdForJob", inputParams);

                    if (obj != null)
                    {
                        // Convert incase object is some form of string value
                        try
                        {
                            Guid id = new Guid(obj.ToString());
                            _jclId = id.ToString();
                        }
                        catch { }
                    }
                }
                return _jclId;
            }
        }
        #endregion

        #region internal Api Methods

        /// <summary>
        /// Puts the the ABPicklist.GridDataSource back into sync with the JCL for the given Job
        /// </summary>
        internal void Requery()
        {
            // The tables are only cleared and reloaded on their next access. Listeners are told
            // right away.
            _jclOnlyCompanies = null;
            _jclOnlyPeople = null;
            _entireJCL = null;

            if (this.CacheRequeried != null)
                this.CacheRequeried(this, EventArgs.Empty);
        }

        internal event EventHandler<EventArgs> CacheRequeried;

        /// <summary>
        /// For performance we choose to import the row that we already know is new (new to this contact list) 
        /// rather than requery the entire JCL.
        /// </summary>
        /// <param name="contactRow">DataRow from the ABM_CONTACT table</param>
        internal void AddContact(DataRow contactRow)
        {
            // Maps contact columns onto list columns: CTNAME to GMCTNAM, CTID to GMCTID, CTTYPE to
            // GMTYPE.
            DataRow newGCLMemberRow = EntireJCL.NewRow();
            newGCLMemberRow["GMCTNAM"] = contactRow["CTNAME"];
            newGCLMemberRow["GMCTID"] = contactRow["CTID"];
            newGCLMemberRow["GMTYPE"] = contactRow["CTTYPE"];

            EntireJCL.Rows.Add(newGCLMemberRow);

            // The subsets are updated only if they were already loaded. Unloaded ones pick up the
            // row from EntireJCL when built.
            switch ((JCLContactType)Convert.ChangeType(contactRow["CTTYPE"], Enum.GetUnderlyingType(typeof(JCLContactType))))
            {
                case JCLContactType.Company:
                    if (_jclOnlyCompanies != null)
                        _jclOnlyCompanies.ImportRow(newGCLMemberRow);
                    break;
                case JCLContactType.Person:
                    if (_jclOnlyPeople != null)
                        _jclOnlyPeople.ImportRow(newGCLMemberRow);
                    break;
            }

            if (this.CacheRequeried != null)
                this.CacheRequeried(this, EventArgs.Empty);
       
        }

        #endregion
    }

    #endregion
}
