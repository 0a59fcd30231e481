/*
 * Wizard page that fills a grid from the source folder's job table the first time it is shown. It
 * adds a checkbox column and a readable status column. On Next it copies the checked rows into a
 * new table without those helper columns and stores it as PJJobsMoveData.SelectedJobs. It blocks
 * Next when no row is checked.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.ELNETIA.PJMoveJobsBusiness;
using Sage.Windows.Forms;

namespace Sage.ELNETIA.PJMoveJobsForms
{
    /// <summary>
    /// Wizard page listing the jobs of the source folder (Move, Job, Description, Status, Type, Start and Completion
    /// dates); the jobs marked Move become the move data's selected jobs.
    /// </summary>
    public class JobSelectionPage : UIElementsBase
    {
        /// <summary>
        /// Both helper columns exist only in the grid's table and are removed before the selection
        /// is passed on.
        /// </summary>
        private const string MoveColumn = "MOVE";
        private const string StatusColumn = "TMP_STATUS_COLUMN";
        private readonly DataGridView _grid = new DataGridView();
        private DataTable _jobs;

        /// <summary>
        /// Creates the page over the task's working set.
        /// </summary>
        public JobSelectionPage(object workingSet)
            : base(workingSet)
        {
            StringRetriever sr = new StringRetriever();
            Description = sr.GetString(StringRetriever.ResourceName.JobSelectionPageDescription);
            _grid.Name = "JobGrid";
            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = false;
            // Without this, every column of the job table, such as JSTATUS, would be shown. Only
            // the columns added here appear.
            _grid.AutoGenerateColumns = false;
            // The checkbox column is the only column not made read-only, so marking jobs is the
            // only edit the grid allows.
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = MoveColumn, HeaderText = sr.GetString(StringRetriever.ResourceName.HeaderMove) });
            AddColumn("JNUM", sr.GetString(StringRetriever.ResourceName.HeaderJobNumber));
            AddColumn("JDESC", sr.GetString(StringRetriever.ResourceName.HeaderDescription));
            AddColumn(StatusColumn, sr.GetString(StringRetriever.ResourceName.HeaderStatus));
            AddColumn("JTYPE", sr.GetString(StringRetriever.ResourceName.HeaderType));
            AddColumn("JACTSDT", sr.GetString(StringRetriever.ResourceName.HeaderStartDate));
            AddColumn("JACTCDT", sr.GetString(StringRetriever.ResourceName.HeaderCompletionDate));
            Controls.Add(_grid);
        }

        /// <summary>
        /// Reads the jobs of the source folder the first time the page is shown.
        /// </summary>
        public override bool OnElementActivate()
        {
            // The table is loaded only on the first activation. Returning to this page keeps the
            // marks the user already set.
            if (_jobs == null)
            {
                StringRetriever sr = new StringRetriever();
                PJJobsMoveData moveData = (PJJobsMoveData)WorkingSetReference().GetValue("IMoveData");
                _jobs = new DataAccessor(moveData.Source).GetDataTable("ELNETIA_PJ_DbCommands", "PJ_Job", new WorkingSet());
                _jobs.Columns.Add(MoveColumn, typeof(bool));
                _jobs.Columns.Add(StatusColumn, typeof(string));
                foreach (DataRow job in _jobs.Rows)
                {
                    // MOVE is set on every row, so the (bool) cast at the Next step never meets
                    // DBNull.
                    job[MoveColumn] = false;
                    // Convert.ToInt16 throws if JSTATUS is DBNull.
                    short status = Convert.ToInt16(job["JSTATUS"]);
                    // Codes 1, 2 and 3 map to text; any other code, such as 4, shows a blank
                    // status.
                    job[StatusColumn] = status == 1 ? sr.GetString(StringRetriever.ResourceName.StatusUnstarted)
                        : status == 2 ? sr.GetString(StringRetriever.ResourceName.StatusInProgress)
                        : status == 3 ? sr.GetString(StringRetriever.ResourceName.StatusClosed) : string.Empty;
                }

                _grid.DataSource = _jobs;
            }

            return base.OnElementActivate();
        }

        /// <summary>
        /// Goes on only with at least one job marked; the marked jobs become the selected jobs of the move.
        /// </summary>
        public override bool OnElementDeactivate(ElementDeactivationDirection eDirection)
        {
            // Only Next is checked. Back and other directions pass straight to the base page.
            if (eDirection != ElementDeactivationDirection.edirNext)
            {
                return base.OnElementDeactivate(eDirection);
            }

            // Commits an in-progress cell edit so that the most recently clicked checkbox is
            // included in the table read below.
            _grid.EndEdit();
            StringRetriever sr = new StringRetriever();
            // Clone copies the schema only, so the selection starts empty.
            DataTable selected = _jobs.Clone();
            foreach (DataRow job in _jobs.Rows.Cast<DataRow>().Where(j => (bool)j[MoveColumn]))
            {
                selected.ImportRow(job);
            }

            if (selected.Rows.Count == 0)
            {
                // Two messages: one for a folder with no jobs, one for jobs present but none
                // marked.
                StringRetriever.ResourceName message = _jobs.Rows.Count == 0 ? StringRetriever.ResourceName.Error_NoJobsInDataSet : StringRetriever.ResourceName.Error_NoJobsSelected;
                MessageBox.Show(this, sr.GetString(message), sr.GetString(StringRetriever.ResourceName.Error_NoJobsSelectedMsgBoxTitle), MessageBoxButtons.OK);
                return false;
            }

            // Dropping the helper columns leaves the selection with only the columns read from the
            // source.
            selected.Columns.Remove(MoveColumn);
            selected.Columns.Remove(StatusColumn);
            // Imported rows keep their row state, such as Modified after MOVE was set;
            // AcceptChanges resets them all to Unchanged.
            selected.AcceptChanges();
            ((PJJobsMoveData)WorkingSetReference().GetValue("IMoveData")).SelectedJobs = selected;
            return base.OnElementDeactivate(eDirection);
        }

        private void AddColumn(string name, string heading)
        {
            // Read-only so only the Move column can be edited.
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = name, HeaderText = heading, ReadOnly = true });
        }
    }
}
