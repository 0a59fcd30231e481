/*
 * A combo box data provider for the extras of one job, built on the status filtering in
 * StatusProviderBase. The filtered list comes from Command with the @JOBNUM parameter that
 * JobNumber sets, and the unfiltered list is loaded once and shared by every instance. Validate
 * rejects text that exactly matches no display member. DetermineExtraEnteredError then looks up
 * the extra's status to explain the rejection in a message box. EndInit must run before JobNumber
 * or status changes trigger requeries, because it sets ChildInitDone.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;
using Sage.AOF;
using Sage.Data.ELNETIA;
using Sage.Windows.Forms.ELNETIA.Shared;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.Diagnostics;
using Sage.Windows.Forms.SyncfusionExtensions;

namespace Sage.ELNETIA.ComboDataProviders
{
    public class ExtraProvider : StatusProviderBase, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Static, so one table is shared by every ExtraProvider whatever its job number;
        /// UnfilteredGridDataSource fills it on first read and RefreshUnfilteredData clears it.
        /// </summary>
        private static System.Data.DataTable _unfilteredDataTable;
        private string _jobNum;
        private string _unfilteredDataCommand = "";
        private System.Collections.Hashtable _unfilteredDataInputParams = new System.Collections.Hashtable();

        public ExtraProvider()
        {
            ValueMember = "EXTRA";
            SourceTableName = "JCM_MASTER_EXTRA";
            // The filtered query; JobNumber later adds its @JOBNUM input parameter.
            Command = "Extras,GetExtraNamesByJobNumber";
        }

        public override void Validate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Acts only when no earlier handler cancelled, the text is non-empty and no display
            // member matches it exactly, so an empty box is accepted.
            if (!e.Cancel                                                       &&
                ((ComboBoxExt)sender).TextBox.Text.Length > 0                   &&
                (!FindExactDisplayMember(((ComboBoxExt)sender).TextBox.Text)))
            {
                DetermineExtraEnteredError(((ComboBoxExt)sender).TextBox.Text);
                e.Cancel = true;
            }
        }

        protected void DetermineExtraEnteredError(string userEnteredText)
        {
            string messageTxt = string.Empty;
            string titleText = string.Empty;

            FormattingService formattingService = new FormattingService();

            // Retrieve extra status and see if current status can see this extra
            if (!this.ShowClosedOrCompleted || !this.ShowInProgress || !this.ShowUnstarted)
            {
                // With all three statuses shown, no status can explain the miss, so the lookup is
                // skipped and the generic not-exist message follows.
                IEntityService svc = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
                Hashtable cmdParams = new Hashtable();

                cmdParams.Add("@JOBNUM", JobNumber);
                cmdParams.Add("@EXTRA", userEnteredText);
                DataSet ds = svc.GetEntity("Extras", "GetExtra", cmdParams);
                
                DataTable extraTable = ds.Tables[0];
            
                if (extraTable.Rows.Count > 0)
                {
                    DataRow row = extraTable.Rows[0];

                    bool statFound = true;
                    StatusProviderBase.Status status = StatusProviderBase.Status.INPROGRESS;
                    
                    try
                    {
                        // Unboxing needs a boxed short; a DBNull or other boxed type throws
                        // InvalidCastException, which leaves statFound false and falls through to
                        // the generic message.
                        status = (StatusProviderBase.Status)(short)row["XSTATUS"];
                    }
                    catch (System.InvalidCastException)
                    {
                        statFound = false;
                    }
                    
                    // Example: with ShowClosedOrCompleted false and XSTATUS 3, StatusAllowed
                    // returns false, so the message starts with the description stored under key 3
                    // in statusCollection.
                    if (statFound && !StatusAllowed(status) && statusCollection.Contains((int)status))
                    {
                        titleText = ErrorStrings.StatusNotAllowedTitle;
                        messageTxt = statusCollection[(int)status].ToString() + " " + formattingService.ReplaceDescriptions(ErrorStrings.ExtraStatusNotAllowedMessage);
                    }
                }
            }

            // No customized message for that condition
            if (messageTxt == string.Empty)
            {
                // Reached when the extra was not found, its status was allowed or unreadable, or
                // the lookup was skipped.
                titleText = formattingService.ReplaceDescriptions(ErrorStrings.ExtraNotExistTitle);
                messageTxt = formattingService.ReplaceDescriptions(String.Format(ErrorStrings.ExtraNotExistMessage, userEnteredText));
            }

            MessageBox.Show(messageTxt, titleText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        protected override string UnfilteredDataCommand
        {
            get { return _unfilteredDataCommand; }
            set { _unfilteredDataCommand = value; }
        }

        protected override System.Collections.Hashtable UnfilteredDataInputParams
        {
            get { return _unfilteredDataInputParams; }
        }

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
        /// Affects every instance, since the field is static; the next read of
        /// UnfilteredGridDataSource reloads the table.
        /// </summary>
        public static void RefreshUnfilteredData()
        {
            _unfilteredDataTable = null;
        }

        [System.ComponentModel.Browsable(false)]
        public string JobNumber
        {
            get { return _jobNum; }
            set
            {
                // Only a changed value does work; a null is stored but leaves the @JOBNUM
                // parameter and the current list as they were.
                if (_jobNum != value)
                {
                    _jobNum = value;
                    if (_jobNum != null)
                    {
                        SetInputParam("@JOBNUM", value);
                        
                        // Before EndInit, only the parameter is recorded and no query runs.
                        if (ChildInitDone)
                        {
                            Requery();
                        }
                    }
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            UnfilteredDataCommand = "Extras,GetAllExtraNames";
            // Setting this makes the base write @STATUS1 to @STATUS3 from the Show flags, and from
            // then on JobNumber and Show changes requery.
            ChildInitDone = true;
        }
    }
}
