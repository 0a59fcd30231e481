using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Sage.Business.ELNETIA;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;
using Sage.Windows.Forms.SyncfusionExtensions;
using Syncfusion.Windows.Forms.Tools;

namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// CostCodeProvider
    /// </summary>
    [System.ComponentModel.DesignerCategory("Code")]
    public class CostCodeProvider : Sage.ELNETIA.ComboDataProviders.StatusProviderBase, ISupportInitialize
    {
        #region Instance Fields

        //Indicates whether we init is complete.  Must be set to false and not reset
        //until all init is done.
        private bool initDone = false;

        //Backing for ShowGroupCC
        private bool _showGroupCostCodes = false;
        //Backing for ShowNonGroupCC
        private bool _showNonGroupCostCodes;

        //Cache for unfiltered data.
        private static DataTable _unfilteredDataTable;

        //Backing for filtering params.
        private String _jobNum;
        private String _extra;

        //Backing for DataCommand.
        private string _unfilteredDataCommand = "";
        //Match of UnfilterredDataCommand.
        private Hashtable _unfilteredDataInputParams = new Hashtable();

        #endregion

        #region Constructors
        /// <summary>
        /// CostCodeProvider Constructor
        /// </summary>
        public CostCodeProvider()
        {
            //Setup defaults
            this.ValueMember = "PHASE";
            this.SourceTableName = "JCM_MASTER_COST_CODE";
            this.Command = "Cost Codes,GetCostCodesByJobExtraGroup";
            // initDone is still false here, so these setters only store the flags. The
            // @GROUP1/@GROUP2 parameters are set later, in EndInit.
            this.ShowGroupCostCodes = false;
            this.ShowNonGroupCostCodes = true;
        }
        #endregion

        #region Public and other methods
        /// <summary>
        /// Validates New CostCode if entered CostCode not found
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void Validate(Object sender, CancelEventArgs e)
        {
            // Only non-empty text that no earlier handler has cancelled is checked, so an empty
            // box passes.
            if (e.Cancel == false && ((Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text.Length > 0)
            {
                if (this.FindExactDisplayMember(((Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text) == false)
                {
                    //Format the entered text and select it if it matches an existing cost code
                    string formattedValue = String.Empty;
                    try
                    {
                        // Format turns the typed text into stored cost-code form. A DataException
                        // means it cannot be formatted. Its message is shown as is, and validation
                        // is cancelled without any database lookup.
                        formattedValue = Format(((Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text);
                    }
                    catch (System.Data.DataException de)
                    {
                        System.Windows.Forms.MessageBox.Show(de.Message, Sage.ELNETIA.ComboDataProviders.ErrorStrings.IncorrectFormatTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        e.Cancel = true;
                        return;
                    }
                    // If the formatted form is in the list, it is selected and validation passes.
                    // This lets the user type a code without its formatting.
                    if (this.FindExactValueMember(formattedValue) == true)
                    {
                        ((Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).SelectedValue = formattedValue;
                       
                    }
                    else
                    {
                        // The formatted code is used for the lookup, and the raw text for the
                        // not-set-up message.
                        DetermineCostCodeEnteredError(formattedValue, ((Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Displays message if the cost code is not allowed
        /// </summary>
        /// <param name="formattedCostCode"></param>
        /// <param name="userEnteredText"></param>
        protected void DetermineCostCodeEnteredError(String formattedCostCode, String userEnteredText)
        {
            String errorString = String.Empty;
            String errorTitle = String.Empty;
            Sage.Business.ELNETIA.FormattingService formService = new Sage.Business.ELNETIA.FormattingService();

            //First get the Cost Code from the database
            Sage.Business.AOF.IEntityService entityService = Sage.Business.AOF.EntityServiceFactory.Create(Sage.Data.ELNETIA.ELNETIASessionFactory.GetELNETIASession());
            //pass parameters to entity service
            Hashtable parms = new Hashtable();
            parms.Add("@JOBNUM", JobNumber);
            parms.Add("@EXTRA", Extra);
            parms.Add("@COSTCODE", formattedCostCode);

            // This lookup ignores the group and status filters, so it can tell a cost code that
            // exists but is filtered out from one that is not set up.
            DataSet dataSource = entityService.GetEntity("Cost Codes", "GetCostCode", parms);
            DataTable dataTable = dataSource.Tables[0];

            if (dataTable.Rows.Count > 0)
            {
                DataRow row = dataTable.Rows[0];
                bool cast = true;
                bool group = true;
                try
                {
                    // PGPHASE must unbox exactly as a bool. DBNull or any other type sets cast to
                    // false, and the not-set-up message is shown.
                    group = (bool)row["PGPHASE"];
                }
                catch(System.InvalidCastException)
                {
                    cast = false;
                }
                if(cast == true)
                {
                    // The group kind is checked before status. A code whose kind is not allowed
                    // reports its kind, even when its status is also filtered out.
                    if (group == true && this.ShowGroupCostCodes == false)
                    {
                        errorTitle = formService.ReplaceDescriptions(Sage.ELNETIA.ComboDataProviders.ErrorStrings.GroupCCNotAllowedTitle);
                        errorString = formService.ReplaceDescriptions(Sage.ELNETIA.ComboDataProviders.ErrorStrings.GroupCCNotAllowedMessage);
                    }
                    else if (group != true && this.ShowNonGroupCostCodes == false)
                    {
                        errorTitle = formService.ReplaceDescriptions(Sage.ELNETIA.ComboDataProviders.ErrorStrings.NonGroupCCNotAllowedTitle);
                        errorString = formService.ReplaceDescriptions(Sage.ELNETIA.ComboDataProviders.ErrorStrings.NonGroupCCNotAllowedMessage);
                    }
                    else
                    {
                        StatusProviderBase.Status _status = StatusProviderBase.Status.INPROGRESS;
                        try
                        {
                            // PSTATUS must unbox exactly as a short. On failure cast becomes
                            // false, and the not-set-up message is used.
                            _status = (StatusProviderBase.Status)(short)row["PSTATUS"];
                        }
                        catch (System.InvalidCastException)
                        {
                            cast = false;
                        }
                        // The status message needs a filtered-out status that also has a display
                        // name in statusCollection.
                        if (cast == true && StatusAllowed(_status) == false && statusCollection.Contains(Convert.ToInt32(_status)))
                        {
                            errorTitle = Sage.ELNETIA.ComboDataProviders.ErrorStrings.StatusNotAllowedTitle;
                            errorString = statusCollection[Convert.ToInt32(_status)].ToString() + " "
                                + formService.ReplaceDescriptions(Sage.ELNETIA.ComboDataProviders.ErrorStrings.CCStatusNotAllowedMessage);
                        }
                    }
                }
            }
            // An empty errorString means no more specific reason was found. Every path shows
            // exactly one message box.
            if (errorString == String.Empty)
            {
                errorTitle = formService.ReplaceDescriptions(Sage.ELNETIA.ComboDataProviders.ErrorStrings.CCNotSetUpTitle);
                errorString = formService.ReplaceDescriptions(String.Format(Sage.ELNETIA.ComboDataProviders.ErrorStrings.CCNotSetUPMessage, userEnteredText));
            }
            MessageBox.Show(errorString, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);

        }

        /// <summary>
        /// Refreshes DataSource to take into account the existence of
        /// GroupCostCode attribute change.
        /// </summary>
        protected void RefreshGroupCCAllowed()
        {
            //Only do the logic if we aren't initializing.
            if (initDone)
            {
                //Set new parameter properties
                SetGroupCCForEntityService();
                //Force a requery
                this.Requery();
            }
        }

        /// <summary>
        /// Used to determine params to restrict appropriate Group Cost Codes.
        /// </summary>
        protected void SetGroupCCForEntityService()
        {
            // Flag mapping to (@GROUP1, @GROUP2): both kinds give (true, false), non-group only
            // gives (false, false), and group only gives (true, true). With neither flag set, an
            // ArgumentException is thrown.
            bool group1, group2;

            //Setup params
            if (this.ShowGroupCostCodes && this.ShowNonGroupCostCodes)
            {
                //Show all Cost Codes
                group1 = true;
                group2 = false;
            }
            else if (this.ShowNonGroupCostCodes)
            {
                //Show only Non-Group CCs
                group1 = false;
                group2 = false;
            }
            else if (this.ShowGroupCostCodes)
            {
                //Show only Group CCs
                group1 = true;
                group2 = true;
            }
            else
            {
                //Should never get here because UI handling and attribute settings are the same.
                throw new ArgumentException("Neither Group or Non-Group Cost Codes set to true.", "ShowGroupCostCodes and ShowNonGroupCostCodes");
            }

            //Apply params w/update
            SetInputParam("@GROUP1", group1);
            // This only sets parameters. RefreshGroupCCAllowed requeries afterwards, while EndInit
            // does not.
            SetInputParam("@GROUP2", group2);
        }



        #endregion

        #region Instance Properties

        /// <summary>
        /// Data command used to load the unfiltered data.
        /// </summary>
        protected override string UnfilteredDataCommand
        {
            get
            {
                return _unfilteredDataCommand;
            }
            set
            {
                _unfilteredDataCommand = value;
            }
        }

        /// <summary>
        /// Hashtable of params to DataCommand for filtering.  Should contain the
        /// data required for DataCommand contained in the command.
        /// </summary>
        protected override Hashtable UnfilteredDataInputParams
        {
            get
            {
                return _unfilteredDataInputParams;
            }
        }

        /// <summary>
        /// DataSource from Unfiltered data.  DataSource is populated by 
        /// the data in this DataTable.
        /// </summary>
        protected override DataTable UnfilteredGridDataSource
        {
            get
            {
                // The table is static and shared by every CostCodeProvider, whatever job or extra
                // it filters on. It stays cached until RefreshUnfilteredData clears it.
                if (_unfilteredDataTable == null)
                    _unfilteredDataTable = GetUnfilteredData();

                return _unfilteredDataTable;
            }
        }

        /// <summary>
        /// This static method forces the cached CostCode Table
        /// to be refreshed.
        /// </summary>
        public static void RefreshUnfilteredData()
        {
            // The next read of UnfilteredGridDataSource reloads the table through
            // GetUnfilteredData.
            _unfilteredDataTable = null;
        }
        #endregion

        #region ISupportInitialize Properties

        /// <summary>
        /// Job Number used in the Filtered Data Component.
        /// </summary>
        [Browsable(false)]
        public String JobNumber
        {
            get { return _jobNum; }
            set
            {
                // Assigning the current value does nothing, which avoids a redundant requery.
                if (_jobNum != value)
                {
                    _jobNum = value;

                    // Null is stored but never passed on, so the earlier @JOBNUM stays in effect
                    // and no requery runs.
                    if (_jobNum != null)
                    {
                        SetInputParam("@JOBNUM", value);
                        if (initDone == true)
                            Requery();
                    }
                }
            }
        }

        /// <summary>
        /// Extra used in the Filtered Data Component.
        /// </summary>
        [Browsable(false)]
        public String Extra
        {
            get { return _extra; }
            set
            {
                // Same rules as JobNumber: an equal value is ignored, null keeps the old @EXTRA,
                // and there is no requery before init is done.
                if (_extra != value)
                {
                    _extra = value;
                    if (_extra != null)
                    {
                        SetInputParam("@EXTRA", value);
                        if (initDone == true)
                            Requery();
                    }
                }
            }
        }

        /// <summary>
        /// Group1 
        /// Used in the Filtered Data Component.
        /// </summary>
        [Category("Grid Data"), Description("Show Group Cost Codes")]
        public bool ShowGroupCostCodes
        {
            get
            {
                return _showGroupCostCodes;
            }
            set
            {
                _showGroupCostCodes = value;
                // After init, each set re-maps the parameters at once. To switch from non-group
                // only to group only, set ShowGroupCostCodes to true first. The other order passes
                // through "neither" and throws.
                RefreshGroupCCAllowed();
            }
        }

        /// <summary>
        /// Group2 parameter used in the Filtered Data Component.
        /// </summary>
        [Category("Grid Data"), Description("Show non Group Cost Codes")]
        public bool ShowNonGroupCostCodes
        {
            get
            {
                return _showNonGroupCostCodes;
            }
            set
            {
                _showNonGroupCostCodes = value;
                // After init, setting this false while ShowGroupCostCodes is false throws from
                // SetGroupCCForEntityService.
                RefreshGroupCCAllowed();
            }
        }
        #endregion

        #region ISupportInitialize Members

        /// <summary>
        /// Before Initialization.  Required by the ISupportInitialize Interface. 
        /// Sets initDone to false.
        /// </summary>
        public void BeginInit()
        {
            // With initDone false, setting the group flags during designer initialization neither
            // maps parameters nor requeries.
            initDone = false;
        }


        /// <summary>
        /// EndInit.  Completes the eleemnt initiaztion.  
        /// Forces the GroupCC Params to be set for the EntityService class.
        /// Sets the InitDone value to true.
        /// </summary>
        public void EndInit()
        {
            // initDone becomes true before the mapping, so later flag changes requery. EndInit
            // itself maps the parameters but does not requery.
            initDone = true;
            this.UnfilteredDataCommand = "Cost Codes,GetAllCostCodes";
            SetGroupCCForEntityService();
            ChildInitDone = true;
        }
        #endregion

    }
}
