/*
 * Fills defaults into each new field report header row as it is created. It takes a fresh FRID
 * from the key factory under the PJDocument resource key, sets today's date and the default report
 * type, and sets both flags to false and the text fields to empty strings.
 */
using System;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using Sage.Data.AOF;
using Sage.FieldReports.Entities;
using Sage.ELNETIA.FieldReportsBusiness.Properties;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    public class NewFieldReportPrefillAgent : EntityRulesAgent
    {
        protected override void OnActivate()
        {
            dataTable.TableNewRow += new System.Data.DataTableNewRowEventHandler(_dt_TableNewRow);
        }

        /// <summary>
        /// TableNewRow fires inside NewRow before the row joins the table, so these values are
        /// starting defaults the caller can overwrite.
        /// </summary>
        private void _dt_TableNewRow(object sender, System.Data.DataTableNewRowEventArgs e)
        {
            // Assumes the table's rows are typed FieldReportRow instances; any other row type
            // gives null here.
            FieldReportDataSet.FieldReportRow row = e.Row as FieldReportDataSet.FieldReportRow;

            FieldReportsBusiness.Services.KeyFactoryService kf = new KeyFactoryService();
            row.FRID = kf.GetNextId(Resources.PJDocument, new WorkingSet());

            row[Constants.FieldReport.ReportDate] = System.DateTime.Today;
            row[Constants.FieldReport.Finalized] = "false";
            row[Constants.FieldReport.Job] = "";
            row[Constants.FieldReport.ReportType] = Utilities.DefaultFieldReportType();
            row[Constants.FieldReport.StartLogging] = "false";
            row[Constants.FieldReport.ReportNumber] = "";
            row[Constants.FieldReport.Description] = "";
            row[Constants.FieldReport.PreparedBy] = "";
        }

    }
}
