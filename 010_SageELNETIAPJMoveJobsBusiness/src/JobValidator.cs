/*
 * Checks that the current row's JID still matches exactly one job in the move data's Source, using
 * the PJ_OneJob command. The result goes back into the shared working set as "Valid", with a
 * localized "ErrorMessage" added on failure.
 */
using System;
using System.Data;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Logging;

namespace Sage.ELNETIA.PJMoveJobsBusiness
{
    class JobValidator : Agent
    {
        public JobValidator()
        {
        }

        protected override void OnActivate()
        {
            // Stays true unless the row count is not one or an exception is thrown.
            bool boolResult = true;

            ////retrieve the data row
            DataRow currentJobRow = (DataRow)workingSet.GetValue("DataRow");

            ////check if is valid or not
            try
            {
                WorkingSet resultWorkingSet = new WorkingSet();
                // A null DataRow throws here, inside the try, so it is logged and reported as
                // invalid instead of escaping.
                resultWorkingSet.AddValue("@jobID", currentJobRow["JID"]);

                DataAccessor moveAccessor = new DataAccessor(((PJJobsMoveData)workingSet.GetValue("IMoveData")).Source);
                DataTable queryToTest = moveAccessor.GetDataTable("ELNETIA_PJ_DbCommands", "PJ_OneJob", resultWorkingSet);

                // Zero rows and duplicate rows both fail; for example, a JID matching no record
                // gives Count 0, so Valid is false.
                if (queryToTest.Rows.Count != 1)
                {
                    boolResult = false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged as a warning with its full text and is not rethrown.
                boolResult = false;

                StringRetriever sringRetriever = new StringRetriever();
                LogEntry logEntry = new LogEntry
                {
                    LogType = LogType.Runtime,
                    Severity = LogSeverity.Warning,
                    Task = sringRetriever.GetString (StringRetriever.ResourceName.TaskName),
                    Message = sringRetriever.GetString (StringRetriever.ResourceName.Move_ERROR_JobValidation_LogMessage),
                    Details = ex.ToString()
                };
                logEntry.Create();
            }

            // Written on every activation, so later steps can always read it.
            workingSet.SetValue("Valid", boolResult);

            if (boolResult == false)
            {
                //set the error message
                StringRetriever sringRetriever = new StringRetriever();
                workingSet.SetValue("ErrorMessage", sringRetriever.GetString (StringRetriever.ResourceName.Error_CannotMoveDeletedJob));
            }
        }
    }
}
