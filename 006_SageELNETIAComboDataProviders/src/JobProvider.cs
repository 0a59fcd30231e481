using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.Business.Security;
using VelreLor.Accounting;
using Sage.Data.ELNETIA;
using Sage.Windows.Forms.ELNETIA.Shared;
using Sage.Windows.Forms.SyncfusionExtensions;

namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// A job data provider useable with a ComboBoxExt control.  Presents the jobs information in a table format, and eases input verification,
    /// thereby preventing most invalid values from being added to the control.  The input value is also formated when the control loses
    /// focus.
    /// <para>
    /// For ease of use the Job Provider treats a job that has a status of Closed/Complete as a something
    /// that prevents entry, and prompts the user with a dialog that allows them to add the closed job to the list populating the Combo.
    /// </para>
    /// </summary>
    public class JobProvider : StatusProviderBase, System.ComponentModel.ISupportInitialize, System.Windows.Forms.IMessageFilter
    {
        #region private fields

        private static System.Data.DataTable _unfilteredDataTable;

        private string _unfilteredDataCommand = "";
        private System.Collections.Hashtable _unfilteredDataInputParams = new System.Collections.Hashtable();
        private ELNETIASession _noRLSSession = null;
        /// <summary>
        /// Holds only the last message seen by the filter. Nothing in this class reads it.
        /// </summary>
        Message _message;

        #endregion

        /// <summary>
        /// Default constructor.  Initializes the class.
        /// </summary>
        public JobProvider()
        {
            ValueMember = "JNUM";
            SourceTableName = "PJM_MASTER_JOB";
            Command = "Jobs,GetPJJobNames";

            // Registered per instance through a weak wrapper, which removes itself once this
            // JobProvider has been collected.
            Application.AddMessageFilter(new WeakMessageFilter(this));
        }

        /// <summary>
        /// Validates the input data for correctness.  This includes asking the user if they would like to
        /// continue without the closed job in the ComboBox.  If the user elects to proceed the job is added
        /// to the list.
        /// </summary>
        /// <param name="sender">the ComboBoxExt to validate.</param>
        /// <param name="e">The event args.</param>
        public override void Validate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool selected = false;

            if (!e.Cancel &&
                ((ComboBoxExt)sender).TextBox.Text.Length > 0 &&
                (!FindExactDisplayMember(((ComboBoxExt)sender).TextBox.Text)))
            {
                string jNum = string.Empty;
                bool addAny = false;

                try
                {
                    // The text is formatted into job-number form before lookup, so a typed value
                    // can match a listed JNUM even when it matches no display entry.
                    jNum = Format(((ComboBoxExt)sender).TextBox.Text);
                }
                catch (DataException x)
                {
                    MessageBox.Show(x.Message, ErrorStrings.IncorrectFormatTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                    return;
                }

                if (this.FindExactValueMember(jNum))
                {
                    ((ComboBoxExt)sender).SelectedValue = jNum;
                }
                else
                {
                    // The closed-job offer is made only when closed jobs are hidden, since
                    // otherwise a closed job would already be listed.
                    if (!ShowClosedOrCompleted)
                    {
                        addAny = AddJobIfClosed(jNum, out selected);
                    }
                    if (!selected)
                    {
                        // When AddJobIfClosed has already shown a closed-job message, a second
                        // error message is suppressed, but the entry is still cancelled.
                        if (!addAny)
                        {
                            DetermineJobEnteredError(jNum, ((ComboBoxExt)sender).TextBox.Text);
                        }
                        e.Cancel = true;
                    }
                    else
                    {
                        ((ComboBoxExt)sender).SelectedValue = jNum;
                    }
                }
            }
        }

        /// <summary>
        /// Searches for the specified closed job, and adds it to the list if found.
        /// </summary>
        /// <param name="formattedJobNum">The job to search for.</param>
        /// <param name="selected">Whether or not the job has been selected.</param>
        /// <returns>True if the job is a closed job</returns>
        protected bool AddJobIfClosed(string formattedJobNum, out bool selected)
        {
            // Uses the normal session, so row-level security applies to this lookup.
            IEntityService svc = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession()); ;
            Hashtable cmdParams = new Hashtable();

            cmdParams.Add("@JOBNUM", formattedJobNum);

            DataSet ds = svc.GetEntity("Jobs", "GetPJJobByNumber", cmdParams);
            DataTable jobTable = ds.Tables[0];
            bool closedJobOnTable = false;
            selected = false;

            FormattingService formattingService = new FormattingService();

            if (jobTable.Rows.Count > 0)
            {
                DataRow row = jobTable.Rows[0];
                bool statFound = true;
                StatusProviderBase.Status status = StatusProviderBase.Status.INPROGRESS;
                try
                {
                    status = (StatusProviderBase.Status)(short)row["JSTATUS"];
                }
                catch (System.InvalidCastException)
                {
                    statFound = false;
                }
                // Only closed jobs whose JDUAL text is "TRUE" are offered. Other rows return
                // false, so the caller shows its own error.
                if (statFound && (status == StatusProviderBase.Status.CLOSEDORCOMPLETE) &&
                    (row["JDUAL"].ToString().ToUpper() == "TRUE"))
                {
                    closedJobOnTable = true;

                    if (ProhibitClosedJobs())
                    {
                        MessageBox.Show(formattingService.ReplaceDescriptions(String.Format(ErrorStrings.CannotContinueWithClosedJobs, formattedJobNum)), formattingService.ReplaceDescriptions(ErrorStrings.JobIsClosedTitle), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        DialogResult closedJobAnswer = MessageBox.Show(formattingService.ReplaceDescriptions(String.Format(ErrorStrings.JobIsClosedMessage, formattedJobNum)), formattingService.ReplaceDescriptions(ErrorStrings.JobIsClosedTitle), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (closedJobAnswer == DialogResult.Yes)
                        {
                            // Column order must match the grid source. The row is added to this
                            // instance's grid table only.
                            GridDataSource.Rows.Add(new object[] { row["JDESC"], row["JNAME"], row["JNUM"], row["JSTATUS"] });
                            selected = true;
                        }
                    }
                }
            }

            return closedJobOnTable;
        }

        private bool ProhibitClosedJobs()
        {
            bool prohibitClosedJob = false;

            FileOpenerUtility fileOpener = new FileOpenerUtility();
            // The data file is opened before the repository session and closed after the using
            // block disposes it. If GetJCProhibitClosedJob throws, the file stays open.
            short jobFileNumber = fileOpener.OpenDataFile("master", "jcm");

            using (var repo = new JCMasterRepository())
            {
                repo.OpenSession(ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder, jobFileNumber);
                prohibitClosedJob = repo.GetJCProhibitClosedJob();
            }

            fileOpener.CloseDataFile(jobFileNumber);

            return prohibitClosedJob;
        }

        /// <summary>
        /// Determines the reason why a job string was not successfully selected.
        /// </summary>
        /// <param name="formattedJobNum">The formatted job number to examine.</param>
        /// <param name="userEnteredText">The user entered text to examine.</param>
        protected void DetermineJobEnteredError(string formattedJobNum, string userEnteredText)
        {
            string messageTxt = string.Empty;
            string titleText = string.Empty;

            FormattingService formattingService = new FormattingService();

            IEntityService svc = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            Hashtable cmdParams = new Hashtable();

            cmdParams.Add("@JOBNUM", formattedJobNum);

            DataSet ds = svc.GetEntity("Jobs", "GetPJJobByNumber", cmdParams);
            DataTable jobTable = ds.Tables[0];

            if (jobTable.Rows.Count > 0)
            {
                DataRow row = jobTable.Rows[0];
                // The job is there, but it isn't in the combobox - it must be closed or it must only be a plant only job
                if (row["JDUAL"].ToString().ToUpper() == "FALSE")
                {
                    titleText = formattingService.ReplaceDescriptions(ErrorStrings.PJOnlyJobTitle);
                    messageTxt = formattingService.ReplaceDescriptions(ErrorStrings.PJOnlyJobMessage);
                }
                else
                {
                    bool statFound = true;
                    StatusProviderBase.Status status = StatusProviderBase.Status.INPROGRESS;
                    try
                    {
                        status = (StatusProviderBase.Status)(short)row["JSTATUS"];
                    }
                    catch (System.InvalidCastException)
                    {
                        statFound = false;
                    }
                    if (statFound && !StatusAllowed(status) && statusCollection.Contains((int)status))
                    {
                        titleText = ErrorStrings.StatusNotAllowedTitle;
                        messageTxt = statusCollection[(int)status].ToString() + " " + formattingService.ReplaceDescriptions(ErrorStrings.JobStatusNotAllowedMessage);
                    }
                }
            }
            else
            {
                // The same Hashtable now carries both @JOBNUM and @JOB, and both later queries
                // receive both keys.
                cmdParams.Add("@JOB", formattedJobNum);
                ds = svc.GetEntity("Jobs", "GetJCJobStatusByJobNumber", cmdParams);
                jobTable = ds.Tables[0];

                if (jobTable.Rows.Count > 0)
                {
                    titleText = formattingService.ReplaceDescriptions(ErrorStrings.FieldReportsTitle);
                    messageTxt = formattingService.ReplaceDescriptions(ErrorStrings.JobJCOnly);
                }
                else
                {
                    // The session without row-level security shows whether the job exists but is
                    // hidden from this user.
                    svc = EntityServiceFactory.Create(NoRLSSession);
                    ds = svc.GetEntity("Jobs", "GetPJJobByNumber", cmdParams);
                    jobTable = ds.Tables[0];

                    if (jobTable.Rows.Count > 0)
                    {
                        titleText = ErrorStrings.FieldReportsTitle;
                        messageTxt = formattingService.ReplaceDescriptions(ErrorStrings.JobNoRightsMessage);
                    }
                }
            }

            // No customized message for that condition
            if (messageTxt == string.Empty)
            {
                titleText = formattingService.ReplaceDescriptions(ErrorStrings.JobNotSetUpTitle);
                messageTxt = formattingService.ReplaceDescriptions(System.String.Format(ErrorStrings.JobNotSetUpMessage, userEnteredText, formattedJobNum));
            }

            MessageBox.Show(messageTxt, titleText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Used to get open a session without RLS enabled
        /// </summary>
        protected ELNETIASession NoRLSSession
        {
            get
            {
                // Built once per instance and reused. It takes the company, user id and token of
                // the current session at first use.
                if (_noRLSSession == null)
                {
                    _noRLSSession = new ELNETIASession();
                    ConnectionProvider.EstablishCoreConnection(_noRLSSession);
                    ConnectionProvider.EstablishSystemConnection(_noRLSSession);
                    _noRLSSession.Company = ELNETIASessionFactory.GetELNETIASession().Company;
                    ConnectionProvider.EstablishCompanyConnections(_noRLSSession);
                    (_noRLSSession.CompanyDataFolderConnection as ELNETIAPervasiveConnectionInfo).UserId = SecurityServices.CurrentUserIdentifier();
                    (_noRLSSession.CompanyDataFolderConnection as ELNETIAPervasiveConnectionInfo).Password = SecurityServices.CurrentUserAuthenticationToken();
                    // Row-level security is turned off only on this private connection, not on the
                    // shared session.
                    _noRLSSession.CompanyDataFolderConnection.SetFlag("rls", false);
                }
                return _noRLSSession;
            }
        }

        /// <summary>
        /// The unfiltered data command
        /// </summary>
        protected override string UnfilteredDataCommand
        {
            get { return _unfilteredDataCommand; }
            set { _unfilteredDataCommand = value; }
        }

        /// <summary>
        /// The inputparams
        /// </summary>
        protected override System.Collections.Hashtable UnfilteredDataInputParams
        {
            get { return _unfilteredDataInputParams; }
        }

        /// <summary>
        /// Gets a data table containing a list of all records in the system without filter applied.
        /// This method caches the table as a static object so that it is shared between multiple
        /// instances of this & derived classes.  Can be refreshed by calling RefreshUnfilteredData via
        /// the class.
        /// </summary>
        protected override DataTable UnfilteredGridDataSource
        {
            get
            {
                if (_unfilteredDataTable == null)
                {
                    _unfilteredDataTable = GetUnfilteredData();
                }
                return _unfilteredDataTable;
            }
        }

        /// <summary>
        /// Allows the user to refresh the unfiltered data table
        /// </summary>
        public static void RefreshUnfilteredData()
        {
            _unfilteredDataTable = null;
        }

        #region Base class overrides

        /// <summary>
        /// Jobs label this status Closed, where the base class uses Complete.
        /// </summary>
        protected override string GetClosedOrCompletedStatus()
        {
            return Resource.Closed;
        }

        #endregion

        #region ISupportInitialize Members
        /// <summary>
        /// Signals the object that initialization is starting.
        /// </summary>
        public void BeginInit()
        {
        }
        /// <summary>
        /// Signals the object that initialization is complete.
        /// </summary>
        public void EndInit()
        {
            UnfilteredDataCommand = "Jobs,GetPJJobNames";
            // The unfiltered job list asks for all three statuses.
            UnfilteredDataInputParams.Add("@STATUS1", Status.UNSTARTED);
            UnfilteredDataInputParams.Add("@STATUS2", Status.INPROGRESS);
            UnfilteredDataInputParams.Add("@STATUS3", Status.CLOSEDORCOMPLETE);
            ChildInitDone = true;
        }
        #endregion

        #region AOF Member
        public bool PreFilterMessage(ref Message m)
        {
            _message = m;
            // Returning false never blocks a message, so it still reaches the control.
            return false;
        }

        private sealed class WeakMessageFilter : IMessageFilter
        {
            private readonly WeakReference _target;

            public WeakMessageFilter(IMessageFilter target)
            {
                _target = new WeakReference(target);
            }

            public bool PreFilterMessage(ref Message m)
            {
                IMessageFilter target = _target.Target as IMessageFilter;
                if (target == null)
                {
                    Application.RemoveMessageFilter(this);
                    return false;
                }
                return target.PreFilterMessage(ref m);
            }
        }
        #endregion
    }
}
