/*
 * Keeps each work-activity row's job cost figures in step with what the user enters.
 * ColumnChanging runs first: it records whether the proposed value equals the stored one, and
 * rejects a nonzero production-units value when the row has no cost code. ColumnChanged then does
 * nothing for an unchanged value. Otherwise an edit to extra, cost code or category fills
 * description, production units and percent complete from JobCostData, using the job on the first
 * field report row. An edit to percent complete or production units sets a processing flag when
 * the entered value differs from the prefilled current one.
 */
using System;
using System.Data;
using System.Linq;
using Sage.AOF;
using Sage.ELNETIA.FieldReportsBusiness.Properties;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.Data.AOF;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    /// <summary>
    ///     This agent monitors a data table (work activities) for changes. It allows
    ///     us to handle some special cases that arise when a user doesn't fully
    ///     understand how the estimator and spreadsheet tie together.  The rules are
    ///     as follows:
    ///     1) A work activity is filled from the job cost information of its job, extra,
    ///     cost code and category.
    ///     2) A user cannot enter production units in place unless a cost code is specified.
    /// </summary>
    public class WorkActivitiesRowMonitorAgent : EntityRulesAgent
    {
        /// <summary>
        /// Source of every job cost lookup; created once on the first activation and reused after
        /// that.
        /// </summary>
        private JobCostData _jcData;
        /// <summary>
        /// Written by ColumnChanging and read by ColumnChanged for the same column change, which
        /// relies on DataTable raising the two events in that order.
        /// </summary>
        private bool _shortCircuitColumnChangedEvent;

        #region Overrides

        protected override void OnActivate()
        {
            dataTable.ColumnChanged +=
                _dt_ColumnChanged;
            dataTable.ColumnChanging +=
                _dt_ColumnChanging;
            // Subscribes a handler that seeds the key columns of new rows.
            dataTable.TableNewRow += _dt_TableNewRow;

            if (_jcData == null)
                _jcData = new JobCostData();
        }

        #endregion

        private void _dt_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // New rows get empty strings rather than DBNull, so the DBNull early returns in the
            // Extra and CostCode branches do not stop prefilling on a fresh row.
            e.Row[Constants.FieldReportWorkActivitiesAndProgress.Extra]
                = string.Empty;
            e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode]
                = string.Empty;
            e.Row[Constants.FieldReportWorkActivitiesAndProgress.Category]
                = string.Empty;
        }

        /// <summary>
        ///     If production units in place are specified then a cost code must be present.
        /// </summary>
        private void _dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Equals on the stored value also matches DBNull against DBNull, so clearing an
            // already empty cell counts as unchanged.
            if (e.Row[e.Column.ColumnName].Equals(e.ProposedValue))
            {
                _shortCircuitColumnChangedEvent = true;
            }
            else
            {
                _shortCircuitColumnChangedEvent = false;
            }

            if (e.Column.ColumnName
                == Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace)
            {
                // Clearing the value to DBNull skips the check entirely.
                if (!e.ProposedValue.Equals(DBNull.Value))
                {
                    // Zero is accepted without a cost code; only a value such as 5 needs one.
                    if (!Convert.ToDouble(e.ProposedValue).Equals((double) 0))
                    {
                        var costCode = string.Empty;
                        // A DBNull cost code is treated the same as an empty one.
                        if (!(e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode].GetType()
                            == typeof(DBNull)))
                            costCode
                                = e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode].ToString();

                        if (costCode == string.Empty)
                        {
                            var formatter = new FormattingService();
                            var text = formatter.ReplaceDescriptions(
                                Resources.CostCodeRequiredForProductionUnitsInPlace);
                            var rce = new RowColumnException(e.Row, e.Column.ColumnName,
                                text, DataRowAction.Change, RowColumnException.MessageType.Error);
                            // The validator is notified before the throw so the message can be
                            // shown. The exception escaping ColumnChanging makes DataTable reject
                            // the proposed value.
                            workingSet.MessageBoard().SendMessage(
                                new Sage.Messaging.MessageTypeDescriptor("Validator").Xml, rce);
                            throw rce;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Depending on the extra, cost code and category the user has provided, we prefill
        ///     the description, production units and percent complete of the row, and flag the
        ///     row for processing when the user changes the percent complete or production units.
        /// </summary>
        private void _dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Checked only on entry, so assignments below that raise nested events and overwrite
            // the flag do not affect the handler already running.
            if (_shortCircuitColumnChangedEvent)
                return;
            #region Extra

            if (e.Column.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.Extra)
            {
                // Every branch looks up figures against the job on the parent field report.
                var jobNum = GetJob();
                var extra = e.Row[Constants.FieldReportWorkActivitiesAndProgress.Extra]
                    .ToString();


                // A DBNull cost code stops prefilling for an extra change.
                if (e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode].GetType() ==
                    typeof(DBNull))
                    return;
                // Changing the extra invalidates the cost code. Clearing it re-enters this handler
                // through the CostCode branch, which resets the dependent columns and cascades on
                // to the category. That is why this path returns without setting percentages
                // itself.
                if (!e.Row[
                        Constants.FieldReportWorkActivitiesAndProgress.CostCode]
                    .ToString()
                    .Equals(string.Empty))
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode] = string.Empty;
                    return;
                }

                //then pick up the current percentage (if available)
                e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] =
                    _jcData.GetPercentCompleteByExtra(jobNum, extra);

                // CurrentPercentComplete is assigned first, so when this assignment fires the
                // PercentComplete branch the two values already match and no processing flag is
                // set.
                e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete] =
                    _jcData.GetPercentCompleteByExtra(jobNum, extra);
            }

            #endregion

            #region CostCode

            else if (e.Column.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.CostCode)
            {
                // Extra and cost code are read from the row because this branch also runs from the
                // cascade that clears the cost code after an extra change.
                var jobNum = GetJob();
                var extra = e.Row[Constants.FieldReportWorkActivitiesAndProgress.Extra]
                    .ToString();
                var costCode = e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode]
                    .ToString();

                // In the case of the cost code being emptied out - we will need to make sure
                // we go back to the defaults.
                if (costCode != string.Empty)
                {
                    // The description and units come from the job cost record for the job, extra
                    // and cost code combination.
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.Description] =
                        _jcData.GetCostCodeDescription(jobNum, extra, costCode);

                    // The current units are written before ProductionUnitsInPlace. The nested PUIP
                    // branch therefore sees equal values and sets ProcessPUIPTransactions to
                    // false.
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace] =
                        _jcData.GetProductionUnitsInPlace(jobNum, extra, costCode);

                    // This nested assignment also passes through ColumnChanging. A nonzero value
                    // is accepted there only because the cost code is already set.
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace] =
                        _jcData.GetProductionUnitsInPlace(jobNum, extra, costCode);

                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsUOM] =
                        _jcData.GetProductionUnitsUOM(jobNum, extra, costCode);
                }
                else
                {
                    // An emptied cost code resets the dependent columns to defaults. The 0.0 units
                    // pass the cost code check in ColumnChanging because zero is exempt.
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.Description] = string.Empty;

                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace] =
                        0.0;

                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace] =
                        0.0;

                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsUOM] =
                        string.Empty;
                }

                // A DBNull category ends the cost code branch before percentages are touched.
                if (e.Row[Constants.FieldReportWorkActivitiesAndProgress.Category].GetType() ==
                    typeof(DBNull))
                    return;
                // A set category no longer matches the new cost code. Clearing it re-enters the
                // handler in the Category branch, which picks the percentage source, so this path
                // returns.
                if (!e.Row[
                        Constants.FieldReportWorkActivitiesAndProgress.Category]
                    .ToString()
                    .Equals(string.Empty))
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.Category] = string.Empty;
                    return;
                }

                //then pick up the current percentage (if available)
                e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] =
                    _jcData.GetPercentCompleteByCostCode(jobNum, extra, costCode);

                // Reached only when the category was already empty, so percentages come from the
                // cost code level.
                e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete] =
                    _jcData.GetPercentCompleteByCostCode(jobNum, extra, costCode);
            }

            #endregion

            #region Category

            else if (e.Column.ColumnName
                     == Constants.FieldReportWorkActivitiesAndProgress.Category)
            {
                // The key columns are read fresh because this branch also runs from the cascade
                // when a cost code change clears the category.
                var jobNum = GetJob();
                var extra =
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.Extra]
                        .ToString();
                var costCode =
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.CostCode]
                        .ToString();
                var category =
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.Category]
                        .ToString();

                // Uses the most specific key present, from category down to cost code, then extra,
                // then the job. For example, with an empty category and cost code but extra "E1",
                // the extra-level percentage is used.
                if (category != string.Empty)
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] =
                        _jcData.GetPercentCompleteByCategory(jobNum, extra, costCode, category);

                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete] =
                        _jcData.GetPercentCompleteByCategory(jobNum, extra, costCode, category);
                }
                else
                {
                    if (costCode != string.Empty)
                    {
                        e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] =
                            _jcData.GetPercentCompleteByCostCode(jobNum, extra, costCode);

                        e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete] =
                            _jcData.GetPercentCompleteByCostCode(jobNum, extra, costCode);
                    }
                    else
                    {
                        if (extra != string.Empty)
                        {
                            e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] =
                                _jcData.GetPercentCompleteByExtra(jobNum, extra);

                            e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete] =
                                _jcData.GetPercentCompleteByExtra(jobNum, extra);
                        }
                        else
                        {
                            e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] =
                                _jcData.GetPercentCompleteByJob(jobNum);

                            e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete] =
                                _jcData.GetPercentCompleteByJob(jobNum);
                        }
                    }
                }
            }

            #endregion

            #region PercentComplete (Current %) is specified

            else if (e.Column.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.PercentComplete)
            {
                // DBNull counts as 0 on both sides, so an empty entry against an empty current
                // value matches.
                double currentPC = 0.0;
                if (e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete].GetType()
                    != typeof(DBNull))
                    currentPC = Convert.ToDouble(
                        e.Row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete]);

                double calcPC = 0.0;
                if (e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete]
                    .GetType()
                    != typeof(DBNull))
                    calcPC = Convert.ToDouble(e.Row[
                        Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete]);

                // Example: a current value of 25 and an entered value of 40 set
                // ProcessPCTransactions to true. This branch only ever sets the flag to true, so
                // entering 25 again afterwards leaves it true.
                if (!currentPC.Equals(calcPC))
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPCTransactions] = true;
                }
            }

            #endregion

            #region PUIP is specified

            else if (e.Column.ColumnName
                     == Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace)
            {
                // Unlike the percent flag, this flag follows the comparison both ways. Entering
                // 120 against 100 sets it to true, and returning to 100 sets it back to false.
                double currentPUIP = 0.0;
                if (!e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace]
                    .GetType()
                    .Equals(typeof(DBNull)))
                    currentPUIP = Convert.ToDouble(
                        e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace]);

                double calcPUIP = 0.0;
                // A DBNull current value is compared as 0.
                if (!e.Row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace]
                    .GetType()
                    .Equals(typeof(DBNull)))
                {
                    calcPUIP = Convert.ToDouble(e.Row[Constants.FieldReportWorkActivitiesAndProgress.
                        CurrentProductionUnitsInPlace]);
                }

                if (!currentPUIP.Equals(calcPUIP))
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions] = true;
                }
                else
                {
                    e.Row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions] = false;
                }
            }

            #endregion
        }

        /// <summary>
        /// Reads the first row of the FieldReport table in the same DataSet. Indexing row 0 throws
        /// if that table has no rows.
        /// </summary>
        private string GetJob()
        {
            return dataTable.DataSet.Tables[FieldReports.Constants.FieldReport.TableName]
                .Rows[0][FieldReports.Constants.FieldReport.Job]
                .ToString();
        }
    }
}
