/*
 * Extends a field report DataSet when the agent activates, then keeps two of its tables in step.
 * It adds progress columns to the work activities table and fills them from job cost data. It adds
 * a head count and an hours worked column to the subcontractor table for each classification in a
 * custom list, and copies existing hours-worked rows into them. A RowChanged handler on the
 * subcontractor table then writes edits in those columns back to the hours-worked table. It adds,
 * updates or deletes one row per subcontractor and classification.
 */
using System;
using System.Data;
using Sage.AOF;
using Sage.ELNETIA.FieldReportsBusiness.Agents;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.Data.AOF;
using Sage.FieldReports.Entities;
using System.Collections.Specialized;
using Sage.ELNETIA.FieldReportsBusiness.Properties;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    /// <summary>
    /// Implements IEntityRulesAgent directly, so Activate gets the working set and table as
    /// arguments; the table must belong to a FieldReportDataSet.
    /// </summary>
    public class FieldReportsManagementAgent : IEntityRulesAgent
    {
        private FieldReportDataSet _fieldReports;
        private JobCostData _jcd;
        /// <summary>
        /// Classification names from the custom list; with a subcontractor id, each one keys one
        /// hours-worked row and names two extended subcontractor columns.
        /// </summary>
        private StringCollection _classifications;

        /// <summary>
        /// Order matters: columns are added before the steps that write into them, and the
        /// RowChanged handler is attached last so the initial copy into subcontractor rows is not
        /// echoed back into the hours-worked table.
        /// </summary>
        public void Activate(WorkingSet workingset, DataTable table)
        {
            _jcd = new JobCostData();

            string undefined = "";
            FormattingService service = new FormattingService();

            _classifications = Utilities.GetCustomListItems(Constants.FieldReportSubcontractor.ClassificationCustomListFieldCode, service, ref undefined);
            // The as cast yields null for any other DataSet type, and the calls below would then
            // throw NullReferenceException.
            _fieldReports = table.DataSet as FieldReportDataSet;

            AddWorkActivitiesExtendedColumns();
            PrefillWorkActivitiesExtendedColumns();

            AddSubcontractorExtendedColumns();
            AddSubcontractorExtendedColumnsData();

            _fieldReports.FieldReportSubcontractor.RowChanged += new DataRowChangeEventHandler(_tableSubcontractors_TableRowChanged);
        }

        /// <summary>
        /// For each classification, mirrors the row's two extended columns into the matching
        /// hours-worked row. Example: with classifications A and B, a row with A head count 3, A
        /// hours 24 and empty B columns ends with one A row holding 3 and 24, and any earlier B row
        /// deleted.
        /// </summary>
        private void _tableSubcontractors_TableRowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Commit and other actions are ignored, so AcceptChanges calls on the subcontractor
            // table do not trigger a resync.
            if((e.Action == DataRowAction.Add) || (e.Action == DataRowAction.Change))
            {
                bool addNewRow = false;

                foreach(string classification in _classifications)
                {
                    // The cast needs a non-null double id; a DBNull id throws
                    // InvalidCastException.
                    DataRow hoursWorkedRow = GetHoursWorkedRowByIDAndClassification((double)e.Row[Constants.FieldReportSubcontractor.FieldReportSubcontractorId], classification);

                    // The test is on text: a value counts as empty only when its text is empty (as
                    // for DBNull) or exactly "0", and both values must be empty to remove the row.
                    if((string.IsNullOrEmpty(e.Row[Utilities.GetSubcontractorCustomListFieldName(classification, Constants.FieldReportSubcontractorHoursWorked.HeadCount)].ToString()) ||
                        (e.Row[Utilities.GetSubcontractorCustomListFieldName(classification, Constants.FieldReportSubcontractorHoursWorked.HeadCount)].ToString() == "0")) &&
                       (string.IsNullOrEmpty(e.Row[Utilities.GetSubcontractorCustomListFieldName(classification, Constants.FieldReportSubcontractorHoursWorked.HoursWorked)].ToString()) ||
                        (e.Row[Utilities.GetSubcontractorCustomListFieldName(classification, Constants.FieldReportSubcontractorHoursWorked.HoursWorked)].ToString() == "0")))
                    {
                        // Deleting an added row removes it outright, while an unchanged or
                        // modified row is marked Deleted and later skipped by the lookup.
                        if (hoursWorkedRow != null)
                        {
                            hoursWorkedRow.Delete();
                        }
                        continue;
                    }

                    if (hoursWorkedRow == null)
                    {
                        // Stores the subcontractor row that caused the new hours-worked row in the
                        // table's ExtendedProperties under FOCUS_ROW, replacing any earlier entry.
                        _fieldReports.FieldReportSubcontractor.ExtendedProperties["FOCUS_ROW"] = e.Row;

                        // NewRow gives a detached row; it joins the table only after all its
                        // values are set.
                        hoursWorkedRow = _fieldReports.FieldReportSubcontractorHoursWorked.NewRow();

                        addNewRow = true;

                        hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.Classification] = classification;
                        hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.FieldReportSubcontractorId] = e.Row[Constants.FieldReportSubcontractor.FieldReportSubcontractorId];
                    }

                    // Runs for new and existing rows alike, copying both values as they are,
                    // including a null when one of the two is empty.
                    hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.HeadCount] = e.Row[Utilities.GetSubcontractorCustomListFieldName(classification, Constants.FieldReportSubcontractorHoursWorked.HeadCount)];
                    hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.HoursWorked] = e.Row[Utilities.GetSubcontractorCustomListFieldName(classification, Constants.FieldReportSubcontractorHoursWorked.HoursWorked)];


                    if (addNewRow)
                    {
                        _fieldReports.FieldReportSubcontractorHoursWorked.Rows.Add(hoursWorkedRow);
                        addNewRow = false;
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan returning the first live row whose subcontractor id and classification both
        /// match, or null when none does.
        /// </summary>
        private DataRow GetHoursWorkedRowByIDAndClassification(double subcontractorID, string classification)
        {
            foreach (DataRow row in _fieldReports.FieldReportSubcontractorHoursWorked.Rows)
            {
                // Reading a field of a Deleted row throws DeletedRowInaccessibleException, so such
                // rows are skipped before their values are read.
                if (row.RowState != DataRowState.Deleted)
                {
                    // Doubles compared with Equals, so 5.0 matches 5; a DBNull id in a live row
                    // throws InvalidCastException.
                    if (((double)row[Constants.FieldReportSubcontractorHoursWorked.FieldReportSubcontractorId]).Equals(subcontractorID) &&
                        Convert.ToString(row[Constants.FieldReportSubcontractorHoursWorked.Classification]).Equals(classification))
                    {
                        return row;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Copies each existing hours-worked row into its subcontractor's per-classification
        /// columns by comparing ids over every pair of rows.
        /// </summary>
        private void AddSubcontractorExtendedColumnsData()
        {
            foreach (DataRow subcontractorRow in _fieldReports.Tables[Constants.FieldReportSubcontractor.TableName].Rows)
            {
                foreach (DataRow hoursWorkedRow in _fieldReports.Tables[Constants.FieldReportSubcontractorHoursWorked.TableName].Rows)
                {
                    if (subcontractorRow[Constants.FieldReportSubcontractor.FieldReportSubcontractorId].Equals(hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.FieldReportSubcontractorId]))
                    {
                        string classification = hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.Classification].ToString();
                        string headCountColumName = Utilities.GetSubcontractorCustomListFieldName(classification, Constants.FieldReportSubcontractorHoursWorked.HeadCount);
                        string hoursWorkedColumnName = Utilities.GetSubcontractorCustomListFieldName(classification, Constants.FieldReportSubcontractorHoursWorked.HoursWorked);

                        // An ArgumentException, such as one raised when the classification has no
                        // column on the subcontractor table, skips that hours-worked row silently.
                        try
                        {
                            subcontractorRow[headCountColumName] = hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.HeadCount];
                            subcontractorRow[hoursWorkedColumnName] = hoursWorkedRow[Constants.FieldReportSubcontractorHoursWorked.HoursWorked];

                            // Accepting leaves the copied values as unchanged data, so the row
                            // does not look edited.
                            subcontractorRow.AcceptChanges();
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Per classification, adds a head count and an hours worked column whose type, null rule
        /// and read-only flag come from the hours-worked table's columns, so values move between
        /// the tables without conversion; existing columns are kept, so a second activation adds
        /// nothing.
        /// </summary>
        private void AddSubcontractorExtendedColumns()
        {
            DataTable subcontractorTable = _fieldReports.Tables[Constants.FieldReportSubcontractor.TableName];
            DataTable hoursWorkedTable = _fieldReports.Tables[Constants.FieldReportSubcontractorHoursWorked.TableName];
            
            foreach (string classification in _classifications)
            {
                string columnName = Utilities.GetSubcontractorCustomListFieldName(classification, Constants.FieldReportSubcontractorHoursWorked.HeadCount);

                if (!subcontractorTable.Columns.Contains(columnName))
                {
                    DataColumn resultsColumn = new DataColumn();

                    resultsColumn.ColumnName = columnName;
                    resultsColumn.DataType = hoursWorkedTable.Columns[Constants.FieldReportSubcontractorHoursWorked.HeadCount].DataType;
                    resultsColumn.AllowDBNull = hoursWorkedTable.Columns[Constants.FieldReportSubcontractorHoursWorked.HeadCount].AllowDBNull;
                    resultsColumn.ReadOnly = hoursWorkedTable.Columns[Constants.FieldReportSubcontractorHoursWorked.HeadCount].ReadOnly;
                    resultsColumn.ExtendedProperties.Add("ColumnName", columnName);
                    resultsColumn.Caption = columnName;

                    subcontractorTable.Columns.Add(resultsColumn);
                }
                
                columnName = Utilities.GetSubcontractorCustomListFieldName(classification, Constants.FieldReportSubcontractorHoursWorked.HoursWorked);

                if (!subcontractorTable.Columns.Contains(columnName))
                {
                    DataColumn resultsColumn = new DataColumn();

                    resultsColumn.ColumnName = columnName;
                    resultsColumn.DataType = hoursWorkedTable.Columns[Constants.FieldReportSubcontractorHoursWorked.HoursWorked].DataType;
                    resultsColumn.AllowDBNull = hoursWorkedTable.Columns[Constants.FieldReportSubcontractorHoursWorked.HoursWorked].AllowDBNull;
                    resultsColumn.ReadOnly = hoursWorkedTable.Columns[Constants.FieldReportSubcontractorHoursWorked.HoursWorked].ReadOnly;
                    resultsColumn.ExtendedProperties.Add("ColumnName", columnName);
                    resultsColumn.Caption = columnName;

                    subcontractorTable.Columns.Add(resultsColumn);
                }

                // Commits pending changes of every row in the subcontractor table, once per
                // classification.
                subcontractorTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Fills current percent complete for every work activity row, and units in place with
        /// their unit of measure for rows with a cost code, then accepts each row so the computed
        /// values are not seen as edits.
        /// </summary>
        private void PrefillWorkActivitiesExtendedColumns()
        {
            if (_fieldReports.FieldReportWorkActivitiesAndProgress.Rows.Count > 0)
            {
                // Every activity row is looked up under the first header row's job; an empty
                // header table would make Rows[0] throw IndexOutOfRangeException.
                string jobKey = _fieldReports.FieldReport.Rows[0][Constants.FieldReport.Job].ToString();

                foreach (DataRow row in _fieldReports.FieldReportWorkActivitiesAndProgress.Rows)
                {
                    string extra = row[Constants.FieldReportWorkActivitiesAndProgress.Extra].ToString();
                    string costCode = row[Constants.FieldReportWorkActivitiesAndProgress.CostCode].ToString();
                    string category = row[Constants.FieldReportWorkActivitiesAndProgress.Category].ToString();
                    row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] = _jcd.GetPercentComplete(jobKey, extra, costCode, category);

                    if (costCode.Length != 0) //1.5 job cost has records with no cost item, but still get populated with only extra and job values
                    {
                        row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace] = _jcd.GetProductionUnitsInPlace(jobKey, extra, costCode);
                        row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsUOM] = _jcd.GetProductionUnitsUOM(jobKey, extra, costCode);
                    }

                    row.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Adds, each only if missing, the columns the prefill writes: nullable doubles for percent
        /// complete and units in place, a nullable string for the unit of measure, and two bool
        /// flags.
        /// </summary>
        private void AddWorkActivitiesExtendedColumns()
        {
            if (!_fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Contains(Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete))
            {
                DataColumn resultsColumn = new DataColumn();

                resultsColumn.ColumnName = Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete;
                resultsColumn.DataType = typeof(double);
                resultsColumn.AllowDBNull = true;
                resultsColumn.ReadOnly = false;
                resultsColumn.Caption = "Current Percent Complete";

                _fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Add(resultsColumn);
            }

            if (!_fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Contains(Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace))
            {
                DataColumn resultsColumn = new DataColumn();

                resultsColumn.ColumnName = Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace;
                resultsColumn.DataType = typeof(double);
                resultsColumn.AllowDBNull = true;
                resultsColumn.ReadOnly = false;
                resultsColumn.Caption = "Current Production Units In Place";

                _fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Add(resultsColumn);
            }

            if (!_fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Contains(Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsUOM))
            {
                DataColumn resultsColumn = new DataColumn();

                resultsColumn.ColumnName = Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsUOM;
                resultsColumn.DataType = typeof(string);
                resultsColumn.AllowDBNull = true;
                resultsColumn.ReadOnly = false;
                resultsColumn.Caption = "Production Units UOM";

                _fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Add(resultsColumn);
            }

            if (!_fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Contains(Constants.FieldReportWorkActivitiesAndProgress.ProcessPCTransactions))
            {
                // Both flag columns default to false, so rows created after activation start with
                // the flags off.
                DataColumn processPCTransactionsColumn = new DataColumn(Constants.FieldReportWorkActivitiesAndProgress.ProcessPCTransactions, typeof(bool));
                processPCTransactionsColumn.DefaultValue = false;
                _fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Add(processPCTransactionsColumn);
            }

            if (!_fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Contains(Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions))
            {
                DataColumn processPUIPTransactionsColumn = new DataColumn(Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions, typeof(bool));
                processPUIPTransactionsColumn.DefaultValue = false;
                _fieldReports.FieldReportWorkActivitiesAndProgress.Columns.Add(processPUIPTransactionsColumn);
            }
        }
    }
}
