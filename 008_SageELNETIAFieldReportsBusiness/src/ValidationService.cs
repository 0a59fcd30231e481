using System;
using System.Data;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.FieldReports.Entities;
using Sage.Data.AOF;
using Sage.Messaging;

namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// This class contains logic for validation service
    /// </summary>
    public class ValidationService
    {
        /// <summary>
        /// Indicates if the Fields Report has changed to drive validation and saving logic
        /// </summary>
        /// <param name="dm">FieldReportDataManager</param>
        /// <returns>true if any data has changed</returns>
        public bool FieldReportChanged(FieldReportDataManager dm)
        {
            DataRow frRow = dm.ParentRow;
            FieldReportDataSet dataSet = frRow.Table.DataSet as FieldReportDataSet;

            //Check modifications at the field report level
            if (frRow.RowState == DataRowState.Modified || (frRow.RowState == DataRowState.Added && !string.IsNullOrEmpty(frRow[Constants.FieldReport.Job].ToString())))
            {
                return true;
            }

            //Check modifications at the child level
            if (ChildChanged(dataSet.FieldReportLabor))
            {
                return true;
            }

            if (ChildChanged(dataSet.FieldReportWeatherSiteCondition))
            {
                return true;
            }

            if (ChildChanged(dataSet.FieldReportSubcontractor))
            {
                return true;
            }

            if (ChildChanged(dataSet.FieldReportEquipment))
            {
                return true;
            }

            if (ChildChanged(dataSet.FieldReportMaterial))
            {
                return true;
            }

            if (ChildChanged(dataSet.FieldReportWorkActivitiesAndProgress))
            {
                return true;
            }

            if (ChildChanged(dataSet.FieldReportExtraWorkOrderChangeOrder))
            {
                return true;
            }

            if (ChildChanged(dataSet.FieldReportEvent))
            {
                return true;
            }

            if (ChildChanged(dataSet.FieldReportVisitor))
            {
                return true;
            }

            if (ChildChanged(dataSet.FieldReportJournalEntry))
            {
                return true;
            }

            if (ChildChanged(dataSet.FieldReportPayrollTime))
            {
                return true;
            }

            //Check modifications with notes
            if (AreNotesDirty(dm.taskSession))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Indicates if a Child Table has changed to drive validation and saving logic
        /// </summary>
        /// <param name="dt">Child DataTable</param>
        /// <returns>true if any of the child data rows are added, modified or deleted, otherwise false</returns>
        private bool ChildChanged(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Deleted)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Throws RowColumnException against the Job column on the first failure. It returns
        /// normally only when the job is non-empty and found by PJJobExists.
        /// </summary>
        public void FieldReportValid(DataRow frRow )
        {
            #region Validate Job:

            string job = frRow[Constants.FieldReport.Job].ToString();

            if (job.Length == 0)
            {
                FormattingService fs = new FormattingService();

                // The bracketed token is replaced with a configured field description by
                // ReplaceDescriptions, so the message follows the user's terminology.
                string req = "[16I] is required.";
                string msg = fs.ReplaceDescriptions(req);

                throw new RowColumnException(frRow, Constants.FieldReport.Job,
                    msg, DataRowAction.Change, RowColumnException.MessageType.ErrorWithoutCorrection);
            }

            if (job.Length > 0)
            {
                #region Validation Using Job:
                if (!Utilities.PJJobExists(job))
                {

                    FormattingService fs = new FormattingService();

                    string invalidMsg = "Invalid [16].";
                    string msg = fs.ReplaceDescriptions(invalidMsg);

                    //Business rule: please enter a valid job
                    throw new RowColumnException(frRow, Constants.FieldReport.Job,
                        msg, DataRowAction.Change, RowColumnException.MessageType.ErrorWithoutCorrection);
                }
                #endregion
            }

            #endregion
        }

        /// <summary>
        /// Indicates if any unsaved changes have been made to the notes
        /// </summary>
        /// <param name="taskSession">TaskSession</param>
        /// <returns>true if Notes has unsaved changes</returns>
        private bool AreNotesDirty(TaskSession taskSession)
        {
            bool areNotesDirty = false;

            // Every response must carry at least one return parameter, and its first value must
            // parse as a boolean; otherwise an exception is thrown. The loop stops at the first
            // response that reports dirty notes.
            MessageTypeDescriptor mtDes = new MessageTypeDescriptor(Sage.AOF.Constants.IsDirty);

            MessageResponseCollection mResults = new MessageResponseCollection(((WorkingSetV1)taskSession).MessageBoard(WorkingSetScope.None).SendMessage(mtDes.Xml, null));
            mResults.ThrowExceptionIfErrorExists();

            //  Go through our responses
            if (mResults.Successes != null)
            {
                foreach (SuccessResponse response in mResults.Successes)
                {
                    if (response.ReturnParams == null || response.ReturnParams.Count <= 0)
                        throw new Exception("Could not find the Notes IsDirty parameter in message result!");


                    // bool.Parse accepts only "True" or "False" in any letter case, and throws
                    // FormatException on anything else.
                    areNotesDirty = bool.Parse(response.ReturnParams.Item(0).Value);
                    if (areNotesDirty)
                        break;
                }
            }

            return areNotesDirty;
        }
    }
}
