/*
 * Watches payroll time rows. New rows get empty strings in five key columns. A ColumnChanging
 * handler records whether the proposed value equals the current one, and the ColumnChanged handler
 * does nothing when it does. Otherwise, a new Extra clears CostCode, and a new PayID looks up the
 * pay's job category through the PRData entity and writes it to Category. The category lookup
 * happens only when job cost uses categories.
 */
using Sage.AOF;
using Sage.Business.AOF;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using System;
using System.Collections;
using System.Data;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    public class PayrollTimeRowMonitorAgent : EntityRulesAgent
    {
        /// <summary>
        /// Shared between the two handlers: set in ColumnChanging and read by the ColumnChanged
        /// that follows, so it reflects only the most recent column change.
        /// </summary>
        bool _shortCircuitColumnChangedEvent;
        JobCostData jcData;
        private IEntityService entityService;
        /// <summary>
        /// Reused for every pay lookup and cleared before each one.
        /// </summary>
        Hashtable parameters;

        protected override void OnActivate()
        {
            dataTable.ColumnChanged += new DataColumnChangeEventHandler(_dt_ColumnChanged);
            dataTable.TableNewRow += new DataTableNewRowEventHandler(_dt_TableNewRow);
            dataTable.ColumnChanging += new DataColumnChangeEventHandler(dataTable_ColumnChanging);
            
            jcData = new JobCostData();
            
            this.entityService = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            this.parameters = new Hashtable();
        }

        /// <summary>
        /// Compares the current value with the proposed one using Equals on the boxed values: "A"
        /// to "A" sets the flag, while DBNull to "" does not.
        /// </summary>
        void dataTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Row[e.Column.ColumnName].Equals(e.ProposedValue))
            {
                _shortCircuitColumnChangedEvent = true;
            }
            else
            {
                _shortCircuitColumnChangedEvent = false;
            }
        }

        /// <summary>
        /// Starts the key text columns as empty strings rather than DBNull.
        /// </summary>
        private void _dt_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            e.Row[Constants.FieldReportPayrollTime.Extra] = string.Empty;
            e.Row[Constants.FieldReportPayrollTime.CostCode] = string.Empty;
            e.Row[Constants.FieldReportPayrollTime.Category] = string.Empty;
            e.Row[Constants.FieldReportPayrollTime.EmployeeID] = string.Empty;
            e.Row[Constants.FieldReportPayrollTime.PayID] = string.Empty;
        }

        private void _dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (_shortCircuitColumnChangedEvent)
            {
                return;
            }

            if (e.Column.ColumnName == Constants.FieldReportPayrollTime.Extra)
            {
                // An Extra change clears a non-null CostCode; that write raises events for
                // CostCode, which matches neither branch below.
                if (e.Row[Constants.FieldReportPayrollTime.CostCode].GetType() != typeof(DBNull))
                {
                    e.Row[Constants.FieldReportPayrollTime.CostCode] = string.Empty;
                }
            }
            else if (e.Column.ColumnName == Constants.FieldReportPayrollTime.PayID)
            {
                if (!jcData.UsingCategories)
                {
                    return;
                }
                // A null or empty pay ID stops here.
                if ((e.Row[Constants.FieldReportPayrollTime.PayID].GetType() == typeof(DBNull)) || (e.Row[Constants.FieldReportPayrollTime.PayID].ToString().Length < 1))
                {
                    return;
                }

                string payID = e.Row[Constants.FieldReportPayrollTime.PayID].ToString();
                this.parameters.Clear();
                this.parameters.Add("@PAYID", payID);
                string PRSFile = "system.prs";
                // This local WorkingSet is a new instance and hides the agent's workingSet field
                // here; "system.prs" is used unless it has PRSFILENAME.
                WorkingSet workingSet = new WorkingSet();
                if (workingSet.Contains("PRSFILENAME"))
                {
                    PRSFile = workingSet.GetValue("PRSFILENAME").ToString();
                }

                this.parameters.Add("@PRSFile", PRSFile);

                DataSet result = this.entityService.GetEntity("PRData", "GetDescByPayID", this.parameters);

                // An unknown pay ID returns no row and leaves the category unset.
                if (result.Tables[0].Rows.Count < 1)
                {
                    return;
                }
                // Category comes from the PCAT column of the first row returned.
                string jobCategory = result.Tables[0].Rows[0]["PCAT"].ToString();

                e.Row[Constants.FieldReportPayrollTime.Category] = jobCategory;
            }
        }
    }
}
