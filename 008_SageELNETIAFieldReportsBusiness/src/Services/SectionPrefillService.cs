using System;
using System.Data;
using Sage.AOF;
using Sage.Data.ELNETIA;
using Sage.Business.AOF;
using System.Collections;
using Sage.Diagnostics;
using Sage.Business.ELNETIA;
using Sage.FieldReports.Entities;

namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    /// <summary>
    /// Used to prefill a section.
    /// </summary>
    public class SectionPrefillService
    {
        #region Private Fields

        /// <summary>
        /// Maps a section (table) name to the string[] of column names copied from the previous
        /// report into that section.
        /// </summary>
        private Hashtable _prefillColumns;

        #endregion

        #region Constructors

        /// <summary>
        /// Instantiates a SectionPrefillService object.
        /// </summary>
        public SectionPrefillService()
        {
            _prefillColumns = new Hashtable();
        }

        #endregion

        #region Public Methods

        /// <summary>Sets _prefillColumns per section</summary>
        /// <param name="tableName">Section that is going to be prefilled.</param>
        /// <param name="columnNames">Fields of the prefilled section.</param>
        public void SetPrefillColumns(string tableName, string[] columnNames)
        {
            // Removing first lets a later call replace a section's columns, since Hashtable.Add
            // throws on a duplicate key.
            if (_prefillColumns.ContainsKey(tableName))
            {
                _prefillColumns.Remove(tableName);
            }
            _prefillColumns.Add(tableName, columnNames);
        }

        /// <summary>
        /// Sets all of the required parameters. These parameters
        /// are needed to set all of the operation set parameters.
        /// </summary>
        /// <param name="job">The job ID.</param>
        /// <param name="reportType">The report type ID.</param>
        /// <param name="frID">The field report ID.</param>
        public void SetParameters(
            string job, string reportType, double frID)
        {
            ArgumentValidator.ValidateNonNullReference(job, "Parameter : Job", this.GetType().Name);
            ArgumentValidator.ValidateNonEmptyString(job, "Parameter : Job", this.GetType().Name);

            ArgumentValidator.ValidateNonNullReference(reportType, "Parameter: Report Type", this.GetType().Name);
            ArgumentValidator.ValidateNonEmptyString(reportType, "Parameter : Report Type", this.GetType().Name);

            ArgumentValidator.ValidateNonNullReference(frID, "Parameter: Field Report ID", this.GetType().Name);

            // The cached previous report is only marked stale when job, report type or report ID
            // actually changes, so repeated calls with the same values reuse the loaded data set.
            if (currentJob != job
                || currentReportType != reportType
                || currentFRID != frID)
            {
                _refreshDataSet = true;

                currentJob = job;
                currentReportType = reportType;
                currentFRID = frID;  
            }    
        }

        /// <summary>
        /// Prefills a section.
        /// </summary>
        /// <param name="sectionView">The DataView used to bind a DataBoundTable.</param>
        /// <param name="sectionName">The section name that will be prefilled.</param>
        /// <param name="taskSession">The task session used to retrieve the previous field report.</param>
        /// <param name="cppd">The delegate that will be invoked in the case that there's
        /// already records in the section that will be prefilled.</param>
        public bool PrefillSection(
            SortableDataView sectionView, string sectionName, 
            TaskSession taskSession, confirmPrefillPreviousDelegate cppd)
        {
            bool rowsPrefilled = false;
            // Both checks throw before any data is loaded, so a section with no registered columns
            // never clears the view.
            _ValidateParameters();
            _ValidatePrefillColumns(sectionName);
            IEntityService es = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());

            // The previous report is fetched at most once per parameter set and then shared by
            // every section prefilled afterwards.
            if (_previousFRDS == null || _refreshDataSet)
            {
                _previousFRDS = Utilities.GetPreviousFieldReportDataSetForPrefill(
                    currentJob, currentReportType, currentFRID,
                    es, taskSession);
                _refreshDataSet = false;
            }

            // A null data set or a missing or empty section table leaves the view untouched and
            // returns false.
            if (_previousFRDS != null)
            {
                DataTable prevFRTable = _previousFRDS.Tables[sectionName];
                if (prevFRTable != null && prevFRTable.Rows.Count > 0)
                {
                    DataRowCollection viewRows = sectionView.UnderlyingDataView.Table.Rows;
                    // The confirmation delegate is only invoked when the section already has rows;
                    // an empty section is filled without asking.
                    if (viewRows.Count < 1 || cppd())
                    {
                        string[] columnNames = (string[])_prefillColumns[sectionName];
                        // Walking backwards keeps the remaining indexes valid while rows are
                        // deleted.
                        for (int j = viewRows.Count - 1; j >= 0; j--)
                        {
                            //we must check the row state is not in the deleted
                            //state because we may have deleted the same row in 
                            //a loop which would cause a RowNotInTableException.
                            if (viewRows[j].RowState != DataRowState.Deleted)
                            {
                                // Delete marks existing rows as deleted rather than removing them,
                                // so saving the table can remove them from storage.
                                viewRows[j].Delete();
                            }
                        }
                        foreach (DataRow prevFRRow in prevFRTable.Rows)
                        {
                            //It is faster to add a new row on the view's underlying table
                            //instead of the view itself.
                            DataRow sectionViewRow =
                                sectionView.UnderlyingDataView.Table.NewRow();
                            for (int i = 0; i < columnNames.Length; i++)
                            {
                                // Only the registered columns are copied; a name missing from
                                // either table makes the indexer throw partway through the fill.
                                sectionViewRow[columnNames[i]] = prevFRRow[columnNames[i]];
                            }
                            sectionView.UnderlyingDataView.Table.Rows.Add(sectionViewRow);
                        }

                        // True means existing rows were replaced and new rows were added.
                        rowsPrefilled = true;
                    }
                }
            }

            return rowsPrefilled;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Assertion for parameters.
        /// </summary>
        private void _ValidateParameters()
        {
            ArgumentValidator.ValidateNonNullReference(
                currentJob, "Parameter : Job", this.GetType().Name);
            ArgumentValidator.ValidateNonNullReference(
                currentReportType, "Parameter: Report Type", this.GetType().Name);
            ArgumentValidator.ValidateNonNullReference(
                currentFRID, "Parameter: Field Report ID", this.GetType().Name);
        }

        /// <summary>
        /// Assertion for prefillColumns.
        /// </summary>
        /// <param name="sectionName">Required section name for prefilling.</param>
        private void _ValidatePrefillColumns(string sectionName)
        {
            if (!_prefillColumns.ContainsKey(sectionName))
            {
                throw new ArgumentException(
                    string.Format("PrefillColumns does not contain the section {0}.", sectionName),
                    "PrefillColumns");
            }
        }

        #endregion

        #region Private Fields

        private string currentJob = string.Empty;
        private string currentReportType = string.Empty;
        /// <summary>
        /// -1 never matches a real report ID, so the first SetParameters call always marks the data
        /// set for loading.
        /// </summary>
        private double currentFRID = -1.0;
        private bool _refreshDataSet = true;// by default, we must call method to retrieve the data and set the <DataSet></DataSet>

        private FieldReportDataSet _previousFRDS;

        #endregion
    }
}
