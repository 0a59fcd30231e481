using System;
using System.Text;
using Sage.Windows.Forms.ELNETIA;
using System.Windows.Forms;
using Sage.ELNETIA.PJMoveJobsBusiness;

#region Imported Namespaces
using System.Data;
using System.Collections.Specialized;
using Sage.Business.ELNETIA;
#endregion

namespace Sage.ELNETIA.PJMoveJobsForms
{
    /// <summary>
    /// Implementation of the <see cref="IReviewPage"/> interface provided by
    /// HQCRE for building custom processing functionality on top of Sage Premier
    /// PJJobs.
    /// </summary>
    internal class ReviewPage : IReviewPage
    {
        /// <summary>
        /// The job move data holding the job(s) selected to be moved.
        /// </summary>
        private PJJobsMoveData _moveJobsData;
        /// <summary>
        /// Variable to hold the display name of Sage SPEC Job Entity.
        /// </summary>
        private string _strJobDesc = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReviewPage"/> class.
        /// </summary>
        /// <param name="jobsMoveData">The job move data holding the selected job(s).</param>
        public ReviewPage(PJJobsMoveData jobsMoveData)
        {
            // The move data is kept by reference; later changes to its selected jobs show up in
            // this page.
            _moveJobsData = jobsMoveData;
        }
        #region IReviewPage Members

        /// <summary>
        /// Gets the criteria description.
        /// </summary>
        /// <value>The criteria description.</value>
        public string CriteriaDescription
        {
            // No criteria description is offered; callers receive null, not an empty string.
            get { return null; }
        }

        /// <summary>
        /// Builds and returns to the HQCRE Sage Premier PJJobs framework a DataView containing
        /// a list of job(s) suitable for display within a DataGridView.
        /// </summary>
        /// <param name="gridLabel">The human readable text for a caption describing the
        /// grid contents; usually something like "Jobs to be moved:".</param>
        /// <param name="columns">The <see cref="NameValueCollection"/> of columns in the DataView;
        /// the Name portion is the name of the DataView column and the Value portion is
        /// the human readable caption.</param>
        /// <returns>A ELNETIA DataView containing a list of database job(s).</returns>
        public DataView CriteriaSummaryGridData(out string gridLabel, out NameValueCollection columns)
        {
            StringRetriever sr = new StringRetriever();
            // Initialize ReviewPage class memeber
            gridLabel = "";
            columns = null;
            // Six entries are expected, one per displayed column; the capacity is only an initial
            // size.
            columns = new NameValueCollection(6);
            // The same name ties the caption entry to the column added to the work table below;
            // both must match or the status column has no caption.
            string factory = "TMP_STATUS_COLUMN";
            columns.Add("JNUM", sr.GetString(StringRetriever.ResourceName.HeaderJobNumber));
            columns.Add("JDESC", sr.GetString(StringRetriever.ResourceName.HeaderDescription));
            columns.Add(factory, sr.GetString(StringRetriever.ResourceName.HeaderStatus));
            columns.Add("JTYPE", sr.GetString(StringRetriever.ResourceName.HeaderType));
            columns.Add("JACTSDT", sr.GetString(StringRetriever.ResourceName.HeaderStartDate));
            columns.Add("JACTCDT", sr.GetString(StringRetriever.ResourceName.HeaderCompletionDate));

            // The copy keeps the added status column out of the selected jobs table, so
            // NumberOfEntities and later steps see only the original columns.
            DataTable workTable = _moveJobsData.SelectedJobs.Copy();

            workTable.Columns.Add(new DataColumn(factory, Type.GetType("System.String")));
            foreach (DataRow item in workTable.Rows)
            {
                // JSTATUS is unboxed directly to short; a null or differently typed value throws
                // an InvalidCastException here.
                switch ((short)item["JSTATUS"])
                {
                    case 1:
                        item[factory] = sr.GetString(StringRetriever.ResourceName.StatusUnstarted);
                        break;
                    case 2:
                        item[factory] = sr.GetString(StringRetriever.ResourceName.StatusInProgress);
                        break;
                    case 3:
                        item[factory] = sr.GetString(StringRetriever.ResourceName.StatusClosed);
                        break;
                    // Any status other than 1, 2 or 3 shows as an empty cell rather than failing.
                    default: item[factory] = "";
                        break;
                }
            }

            // Accepting changes marks the filled status values as unchanged, so the view holds
            // plain rows rather than modified ones.
            workTable.AcceptChanges();

            return new DataView(workTable);
        }

        /// <summary>
        /// Gets a description of this work performed by custom processing code (for
        /// example, "Purchase count"); the description is used in prompts and other
        /// human readable messaging related to the processing task.
        /// </summary>
        /// <value>The data type.</value>
        /// <example> 
        /// Use DataType to create a human readable description for the custom processing
        /// functionality provides on top of Sage Premier PJJobs .
        /// </example>
        public string DataType
        {
            get
            {
                if (String.IsNullOrEmpty(_strJobDesc))
                {
                    FormattingService fsrv = new FormattingService();
                    // The description is looked up once and cached; if the lookup yields an empty
                    // string it is repeated on every read.
                    _strJobDesc = fsrv.ReplaceDescriptions("[16]");
                }
                return _strJobDesc;
            }
        }


        /// <summary>
        /// Gets a value indicating whether this <see cref="IReviewPage"/> allow user to
        /// take inclusive action such as selecting additional job(s) or setting whether
        /// this work will operate on all selected job(s) or only add job(s).
        /// </summary>
        /// <value>
        /// 	<c>true</c> if display confirmation option; otherwise, <c>false</c>.
        /// </value>
        /// <example> 
        /// Use DisplayConfirmationOption when creating custom ReviewPage about job(s)
        /// of Sage ELNETIA APP allow user to take inclusive action such as selecting
        /// additional job(s) or setting whether this work will operate on all
        /// selected job(s) or only add job(s).
        /// </example>
        public bool DisplayConfirmationOption
        {
            // No confirmation option is shown, so the user cannot widen or narrow the selection on
            // this page.
            get { return false; }
        }

        /// <summary>
        /// Gets the number of entities.
        /// </summary>
        /// <value>The number of entities.</value>
        /// <example> 
        /// Use NumberOfEntities when creating custom ReviewPage to get the number of entities
        /// in result DataTable.
        /// </example>
        public int NumberOfEntities
        {
            // Counts rows of the selected jobs table itself, not of the copy built for the grid,
            // so the count is available without building the grid.
            get { return _moveJobsData.SelectedJobs.Rows.Count; }
        }

        /// <summary>
        /// Gets the recommended maximum.
        /// </summary>
        /// <value>The recommended max.</value>
        public int RecommendedMax
        {
            // Fixed at 500 jobs, whatever the selection holds.
            get { return 500; }
        }

        /// <summary>
        /// Prompts user to proceed (or not) with custom processing; if user elects not to
        /// proceed Wizard will exit and database will not be changed.
        /// </summary>
        /// <param name="workingSetObject">The working set object.</param>
        /// <returns>
        /// True if wizard should proceed executing parameters set against working set
        /// of job(s); False otherwise.
        /// </returns>
        /// <example> 
        /// Use Validate  when creating custom ReviewPage to verify the application
        /// can proceed (or not) with custom processing; if user elects not to proceed wizard
        /// will exit and database will not be changed.
        /// </example>
        public bool Validate(object workingSetObject)
        {
            StringRetriever sr = new StringRetriever();
            // The default button is No, so pressing Enter cancels rather than starts the move.
            if (MessageBox.Show(sr.GetString(StringRetriever.ResourceName.Info_PostMoveInstruction_Message),
                                sr.GetString(StringRetriever.ResourceName.Info_PostMoveInstruction_Title),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.None,
                                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                return true;
            }
            // Any answer other than Yes, including closing the box, stops the wizard.
            return false;
        }
        #endregion
    }
}
