using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

using Sage.Business.AOF;
using Sage.AOF;
using Sage.Data.ELNETIA;
using Sage.Windows.Forms.ELNETIA.Shared;

namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// Provides Payroll pay ids to a ComboBoxEx control.
    /// </summary>
    public class PRPayIDProvider : ListDataProvider, ISupportInitialize
    {
        /// <summary>
        /// Cached list that is rebuilt in place, including by Requery.
        /// </summary>
        private System.Data.DataTable _prTable;
        private string _employeeID;
        private bool _initDone;
        private bool _usingCategories;

        private string _unfilteredDataCommand = "";
        private System.Collections.Hashtable _unfilteredDataInputParams = new System.Collections.Hashtable();
        private static DataTable _unfilteredDataTable;


        /// <summary>
        /// Default constructor.  Initializes the class.
        /// </summary>
        public PRPayIDProvider()
        {
            ValueMember = "PPAYID";
            DisplayMember = "PPAYID";
            SourceTableName = "PRS_SYSTEM_PAY";
            HiddenColumns.AddRange(new string[] { "PCAT" });
        }

        private void PRGetData()
        {
            string prsFileName = "system.prs";

            WorkingSet workingSet = new WorkingSet();
            if (workingSet.Contains("PRSFILENAME"))
                prsFileName = workingSet.GetValue("PRSFILENAME").ToString();

            Hashtable cmdParams = new Hashtable();

            cmdParams.Add("@PRSFile", prsFileName);

            IEntityService svc = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            DataSet ds = svc.GetEntity("PRData", "GetAllPRDesc", cmdParams);

            _prTable = ds.Tables[0];

            // if using categories remove any records that do not have a category assigned
            foreach (DataRow row in _prTable.Rows)
            {
                // Only filters when UsingCategories is true at load time. Changing the flag later
                // has no effect until the next Requery.
                if (UsingCategories && row["PCAT"].ToString().Length < 1)
                {
                    row.Delete();
                }
            }
            _prTable.AcceptChanges();
        }

        public bool UsingCategories
        {
            get { return _usingCategories; }
            set { _usingCategories = value; }
        }

        /// <summary>
        /// Gets a data table all payroll pay ids. The ids are read from the file.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override DataTable GridDataSource
        {
            get
            {
                if (_prTable == null)
                {
                    PRGetData();
                }
                return _prTable;
            }
        }

        /// <summary>
        /// Formats the text, returning an empty string when the text holds the not-determined marker.
        /// </summary>
        public override string Format(string text)
        {
            if (text.Contains("\t\r\n"))
            {
                return "";
            }
            else
            {
                return base.Format(text);
            }
        }

        /// <summary>
        /// Requeries the database for new PR pay id data.
        /// </summary>
        public override void Requery()
        {            
            // Requery reloads right away, whereas the employee provider only clears its cache.
            PRGetData();
            if (DataSourceRequeried != null)
            {
                DataSourceRequeried(this, EventArgs.Empty);
            }

        }

        public override event System.EventHandler DataSourceRequeried;

        /// <summary>
        /// The unfiltered data command
        /// </summary>
        protected override string UnfilteredDataCommand
        {
            get { return _unfilteredDataCommand; }
            set { _unfilteredDataCommand = value; }
        }

        /// <summary>
        /// The input params 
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
        #region ISupportInitialize Members
        /// <summary>
        /// Signals the object that initialization is starting.
        /// </summary>
        public void BeginInit()
        {
            _initDone = false;
        }
        /// <summary>
        /// Signals the object that initialization is complete.
        /// </summary>
        public void EndInit()
        {
            // Unfiltered data uses the same query and file name as PRGetData, read once at
            // EndInit.
            UnfilteredDataCommand = "PRData,GetAllPRDesc";
            string payFileName = "system.prs";
            WorkingSet workingSet = new WorkingSet();
            if (workingSet.Contains("PRSFILENAME"))
                payFileName = workingSet.GetValue("PRSFILENAME").ToString();
            // Add throws if EndInit runs twice on one instance, because the key is already
            // present.
            UnfilteredDataInputParams.Add("@PRSFile", payFileName);
            _initDone = true;
        }
        #endregion
    }
}
