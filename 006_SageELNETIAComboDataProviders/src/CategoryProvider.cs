/*
 * Supplies the job cost category list for a combo box, and explains why typed text is rejected
 * when it matches no entry. The full category table is loaded once and held in a static cache that
 * every CategoryProvider instance shares. The JobNumber, Extra and CostCode setters pass their
 * values to the base class as filter parameters. Once EndInit has set the unfiltered command and
 * ChildInitDone, each change to those values also re-runs the query. On validation, text with no
 * exact display match triggers a GetCategory lookup that decides between a "status not allowed"
 * message and a "does not exist" message.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Sage.Data.ELNETIA;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.Windows.Forms.SyncfusionExtensions;
using Syncfusion.Windows.Forms.Tools;

namespace Sage.ELNETIA.ComboDataProviders
{

    /// <summary>
    /// Combo data provider for job cost categories.
    /// </summary>
    [System.ComponentModel.DesignerCategory("Code")]
    public class CategoryProvider : Sage.ELNETIA.ComboDataProviders.StatusProviderBase, ISupportInitialize
    {
        #region Instance Fields
        //Cache for unfiltered data.
        private static DataTable _unfilteredDataTable;

        //Backing for DataCommand.
        private string _unfilteredDataCommand = "";
        //Match of UnfilterredDataCommand.
        private Hashtable _unfilteredDataInputParams = new Hashtable();

        //Backing for filtering params.
        private string _jobNum;
        private string _extra;
        private string _costCode;
        #endregion

        #region Constructors
        /// <summary>
        /// CategoryProvider Constructor
        /// </summary>
        public CategoryProvider()
        {
            this.ValueMember = "CAT";
            this.SourceTableName = "JCM_MASTER_CATEGORY";
            // The filtered command gets its @JOBNUM, @EXTRA and @COSTCODE values from the property
            // setters further down, through SetInputParam.
            this.Command = "Categories,GetCategoriesByJobExtraCC";
        }
        #endregion

        #region Public and other methods
        /// <summary>
        /// Validates New category if entered category not found
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void Validate(Object sender, CancelEventArgs e)
        {
            // Empty text passes, and so does input that an earlier handler already cancelled. The
            // sender must be a ComboBoxExt1, or the cast throws.
            if (e.Cancel == false && ((Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text.Length > 0)
            {
                if (this.FindExactDisplayMember(((Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text) == false)
                {
                    DetermineCategoryEnteredError(((Sage.Windows.Forms.SyncfusionExtensions.ComboBoxExt1)sender).TextBox.Text);
                    // Cancelling after the message box keeps the user in the control until the
                    // entry is corrected or cleared.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Displays message if the category is not allowed
        /// </summary>
        /// <param name="userEnteredText"></param>
        protected void DetermineCategoryEnteredError(String userEnteredText)
        {
            String errorString = String.Empty;
            String errorTitle = String.Empty;
            Sage.Business.ELNETIA.FormattingService formService = new Sage.Business.ELNETIA.FormattingService();

            // The database lookup is only needed when at least one status is hidden. If all three
            // are shown, an unmatched entry can only mean the category does not exist.
            if (this.ShowClosedOrCompleted == false || this.ShowInProgress == false || this.ShowUnstarted == false)
            {
                Sage.Business.AOF.IEntityService entityService = Sage.Business.AOF.EntityServiceFactory.Create(Sage.Data.ELNETIA.ELNETIASessionFactory.GetELNETIASession());
                Hashtable parms = new Hashtable();
                parms.Add("@JOBNUM", JobNumber);
                parms.Add("@EXTRA", Extra);
                parms.Add("@COSTCODE", CostCode);
                parms.Add("@CATEGORY", userEnteredText);

                // The query uses the provider's current job, extra and cost code plus the typed
                // text. It assumes the result always has at least one table.
                DataSet dataSource = entityService.GetEntity("Categories", "GetCategory", parms);
                DataTable dataTable = dataSource.Tables[0];


                if (dataTable.Rows.Count > 0)
                {
                    DataRow row = dataTable.Rows[0];
                    bool cast = true;
                    // This default is never used for a message, because it only survives when the
                    // cast fails, and then cast is false.
                    StatusProviderBase.Status _status = StatusProviderBase.Status.INPROGRESS;
                    try
                    {
                        // CSTATUS must be boxed as a short. A DBNull or any other stored type
                        // throws InvalidCastException, which skips the status message.
                        _status = (StatusProviderBase.Status)(short)row["CSTATUS"];
                    }
                    catch (System.InvalidCastException)
                    {
                        cast = false;
                    }
                    // A status message needs two things: the status must be filtered out, and
                    // statusCollection must hold a label for it. The label is put in front of the
                    // message text, for example "<label> <CatNotAllowedMessage>".
                    if (cast == true && StatusAllowed(_status) == false && statusCollection.Contains(Convert.ToInt32(_status)))
                    {
                        errorTitle = formService.ReplaceDescriptions(Sage.ELNETIA.ComboDataProviders.ErrorStrings.CatNotAllowedTitle);
                        errorString = statusCollection[Convert.ToInt32(_status)].ToString() + " "
                            + formService.ReplaceDescriptions(Sage.ELNETIA.ComboDataProviders.ErrorStrings.CatNotAllowedMessage);
                    }
                }
            }
            // This is the fallback for every other case: no row found, unreadable status, allowed
            // status, or no label. It shows the "does not exist" message with the typed text
            // formatted in.
            if (errorString == String.Empty)
            {
                errorTitle = formService.ReplaceDescriptions(Sage.ELNETIA.ComboDataProviders.ErrorStrings.CatNotExistTitle);
                errorString = formService.ReplaceDescriptions(String.Format(Sage.ELNETIA.ComboDataProviders.ErrorStrings.CatNotExistMessage, userEnteredText));
            }
            MessageBox.Show(errorString, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);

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
                // The table is loaded lazily on first access. Because the field is static, the
                // first instance to read it fills it for all instances, whatever their filter
                // values.
                if (_unfilteredDataTable == null)
                    _unfilteredDataTable = GetUnfilteredData();

                return _unfilteredDataTable;
            }
        }

        /// <summary>
        /// This static method forces the cached Category Table
        /// to be refreshed.
        /// </summary>
        public static void RefreshUnfilteredData()
        {
            // The next read of UnfilteredGridDataSource calls GetUnfilteredData again.
            _unfilteredDataTable = null;
        }
        #endregion

        /// <summary>
        /// Job Number
        /// </summary>
        [Browsable(false)]
        public String JobNumber
        {
            set
            {
                // Assigning the same value does nothing. Assigning null stores null but keeps the
                // previous @JOBNUM parameter and does not requery. For example, after "A" then
                // null, the filter still uses "A".
                if (this._jobNum != value)
                {
                    _jobNum = value;
                    if (_jobNum != null)
                    {
                        SetInputParam("@JOBNUM", value);
                        // Before EndInit sets ChildInitDone, the setter only records the
                        // parameter, so values assigned during initialization run no query.
                        if (ChildInitDone == true)
                            Requery();
                    }
                }
            }
            get
            {
                return _jobNum;
            }
        }

        /// <summary>
        /// Extra
        /// </summary>
        [Browsable(false)]
        public String Extra
        {
            set
            {
                if (_extra != value)
                {
                    _extra = value;
                    // Null handling matches JobNumber: the old @EXTRA parameter stays in effect.
                    if (_extra != null)
                    {
                        SetInputParam("@EXTRA", value);
                        if (ChildInitDone == true)
                            Requery();
                    }
                }
            }
            get
            {
                return _extra;
            }
        }

        /// <summary>
        /// CostCode
        /// </summary>
        [Browsable(false)]
        public String CostCode
        {
            set
            {
                if (_costCode != value)
                {
                    _costCode = value;
                    // Null handling matches JobNumber: the old @COSTCODE parameter stays in
                    // effect.
                    if (_costCode != null)
                    {
                        SetInputParam("@COSTCODE", value);
                        if (ChildInitDone == true)
                            Requery();
                    }
                }
            }
            get
            {
                return _costCode;
            }
        }

        #region ISupportInitialize Members

        /// <summary>
        /// BeginInit
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// EndInit
        /// </summary>
        public void EndInit()
        {
            // Until this runs, UnfilteredDataCommand is the empty string from the field
            // initializer. Any load of the unfiltered table before EndInit therefore has no
            // command.
            this.UnfilteredDataCommand = "Categories,GetAllCategories";
        
           // From here on, changes to JobNumber, Extra or CostCode trigger Requery.
           ChildInitDone = true;
        }

        #endregion

    }
}
