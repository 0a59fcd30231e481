/*
 * Warns when a field report header would duplicate another report's combination of job, report
 * date, report type and report number. Whenever one of those four columns changes on a header that
 * has an FRNUM, it asks the entity service for headers with the same four values. If a different
 * report matches, it sends a Stop-type RowColumnException through the working set's message board
 * as a Warning message. The text is built from the DuplicateFieldReportWarning resource.
 */
using System.Collections;
using System.Data;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.Data.AOF;
using Sage.Data.MetaData;
using Sage.FieldReports.Entities;
using Sage.Data.ELNETIA;
using Sage.Messaging;
using Sage.ELNETIA.FieldReportsBusiness.Properties;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    public class JobDateTypeNumberValidationAgent : EntityRulesAgent
    {
        protected override void OnActivate()
        {
            dataTable.ColumnChanged += new DataColumnChangeEventHandler(_dt_ColumnChanged);
        }

        /// <summary>
        /// ColumnChanged fires after the value is stored, so e.Row already holds the new job, date,
        /// type or number being checked.
        /// </summary>
        private void _dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if ((e.Column.ColumnName == Constants.FieldReport.Job) ||
                (e.Column.ColumnName == Constants.FieldReport.ReportDate) ||
                (e.Column.ColumnName == Constants.FieldReport.ReportType) || 
                (e.Column.ColumnName == Constants.FieldReport.ReportNumber))
            {
                // Assumes the table holds typed FieldReportRow rows; any other row type gives null
                // and the FRNUM check throws.
                FieldReportDataSet.FieldReportRow row = e.Row as FieldReportDataSet.FieldReportRow;

                //if failed tieback we don't really want to do this
                if (!row.IsFRNUMNull() && !string.IsNullOrEmpty(row.FRNUM))
                {
                    string job = e.Row[Constants.FieldReport.Job].ToString();
                    // No duplicate check while the report date is empty.
                    if (e.Row.IsNull(Constants.FieldReport.ReportDate))
                    {
                        return;
                    }
                    System.DateTime date = (System.DateTime)e.Row[Constants.FieldReport.ReportDate];
                    string type = e.Row[Constants.FieldReport.ReportType].ToString();
                    string number = e.Row[Constants.FieldReport.ReportNumber].ToString();
                    // The id cast needs a non-null double; it is passed on so the report is not
                    // counted as its own duplicate.
                    double frID = (double)e.Row[Constants.FieldReport.FieldReportId];

                    if (_FRAlreadyExists(job, date, type, number, frID))
                    {
                        FormattingService formattingService = new FormattingService();
                        string message = string.Format(Resources.DuplicateFieldReportWarning, type, job, date.ToShortDateString(), number);

                        string messageText = formattingService.ReplaceDescriptions(message);

                        // The message is tied to the changed row and column, so the warning points
                        // at the field just edited.
                        RowColumnException ex = new RowColumnException(e.Row, e.Column.ColumnName, messageText, DataRowAction.Change, RowColumnException.MessageType.Stop);
                        workingSet.MessageBoard().SendMessage(new MessageTypeDescriptor("Warning").Xml, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Any match with more than one row counts as a duplicate; a single match counts only when
        /// its id differs from frID. Example: with frID 42, one result with id 42 returns false,
        /// one with id 17 returns true, and two results return true.
        /// </summary>
        private bool _FRAlreadyExists(string job, System.DateTime date, string type, string number, double frID)
        {
            IEntityService entityService = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            bool exists = false;

            Hashtable parms = new Hashtable();
            parms.Add(Constants.EntityParameters.Job, job);
            parms.Add(Constants.EntityParameters.ReportType, type);
            parms.Add(Constants.EntityParameters.ReportDate, date);
            parms.Add(Constants.EntityParameters.ReportNumber, number);
            parms.Add(Constants.EntityParameters.WhereClause, "");

            DataTable resultsTable = entityService.GetEntity(Constants.Entities.Header.EntityName, Constants.Entities.Header.HeadersForJobReportTypeReportDateReportNumber, parms, new WorkingSet(), true, false).Tables[Constants.FieldReport.TableName];
            
            if (resultsTable.Rows.Count > 0)
            {
                if (resultsTable.Rows.Count > 1)
                {
                    exists = true;
                }
                else
                {
                    if (!((double)resultsTable.Rows[0][Constants.FieldReport.FieldReportId]).Equals(frID))
                    {
                        exists = true;
                    }
                }
            }

            return exists;
        }
    }
}
