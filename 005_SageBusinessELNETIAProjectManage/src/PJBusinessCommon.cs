using System;
using System.Data;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Transactional;
using Sage.Diagnostics;
using Sage.Windows.Forms.ELNETIA.Shared;

namespace Sage.Business.ELNETIA.ProjectManagement
{
    /// <summary>
    /// Static helpers shared by the P/J agents: task lock and unlock, and mapping a task ID to its
    /// display name.
    /// </summary>
    public static class PJBusinessCommon
    {
        #region task constants
        /// <summary>
        /// MAW_MOVE_JOBS identifies the move jobs task to the p/j task locker.
        /// </summary>
        public const int MAW_MOVE_JOBS = 7010;

        /// <summary>
        /// MAW_FIELD_REPORTS identifies the field reports task to the p/j task locker.
        /// </summary>
        public const int MAW_FIELD_REPORTS = 3400;
        #endregion

        /// <summary>
        /// Locks a task in the p/j task file if it is not already locked.
        /// </summary>
        /// <param name="taskToLock">Specifies the task to lock.</param>
        /// <param name="bCreate">Bool indicating whether to create the task if it does not exist.</param>
        /// <param name="elnetiaSession">The PJ session ELNETIA session</param>
        /// <param name="callingTask">The task that is calling the lock.</param>
        /// <returns>Returns true if the task was unlocked and can be locked, false otherwise.</returns>
        public static bool LockTask(int taskToLock, bool bCreate, ELNETIASession elnetiaSession, int callingTask)
        {
            try
            {
                ArgumentValidator.ValidateNonNullReference(elnetiaSession, "elnetiaSession", "PJBusinessCommon.LockTask");

                DataAccessor accessor = new DataAccessor(elnetiaSession.CompanyDataFolderConnection);
                // The task ID packs two parts as main*1000+sub, e.g. 7010 gives main 7 and sub 10.
                // The cast to byte keeps only the low 8 bits, so each part must stay within 0 to
                // 255.
                byte mainId = (byte)(taskToLock / 1000);
                byte subId = (byte)(taskToLock % 1000);

                WorkingSet sql = new WorkingSet();
                sql.AddValue("@mainID", mainId);
                sql.AddValue("@subID", subId);

                // Create the record if necessary.
                if (bCreate)
                {
                    // A task row must exist before it can be locked. When bCreate is false and no
                    // row exists, the lock command below runs against no row at all.
                    DataTable dtTasks = accessor.GetDataTable("ELNETIA_PJ_DbCommands", "PJSelectTaskToLock", sql);
                    if (dtTasks.Rows.Count == 0)
                    {
                        DataRow rowNew = dtTasks.NewRow();
                        rowNew["PLMAIN"] = mainId;
                        rowNew["PLSUB"] = subId;
                        dtTasks.Rows.Add(rowNew);
                        accessor.UpdateFromDataTable("ELNETIA_PJ_DbCommands", "PJSelectTaskToLock", dtTasks);
                    }
                }

                // Tell SQL to lock the specifed task
                accessor.GetDataTable("ELNETIA_PJ_DbCommands", "PJLockTask", sql);
                // Reaching this line means the lock command did not throw. Any failure comes back
                // as false or as an exception, never as true.
                return true;
            }
            catch (Exception e)
            {
                // FindTaskName throws ArgumentException for an unknown ID. Doing so here, inside
                // the catch, replaces the original exception, so both IDs must be known tasks.
                string taskName = FindTaskName(taskToLock);
                string callingTaskName = FindTaskName(callingTask);
                if (callingTask == taskToLock)
                {
                    // When a task locks itself, the message names another session of the same task
                    // as the holder of the lock.
                    callingTaskName = "another session of " + callingTaskName;
                }

                // A marshal data exception means the task is already locked, which triggers a special message
                if (e is TSMarshalDataException || (e.InnerException != null && e.InnerException is TSMarshalDataException))
                {
                    PJBusinessResources res = new PJBusinessResources();
                    // The format string takes the task name twice and then the calling task name,
                    // so its placeholders must be {0}, {1} and {2} in that order.
                    string _message = string.Format(res.GetString("PJ_LOCKED_TASK_ACTIVE_404_MSG"), taskName, taskName, callingTaskName);
                    string _title = res.GetString("PJFilesInUseErrorTitle");
                    // This shows a modal dialog from the business layer, so the method may only be
                    // called where a UI thread can show it.
                    System.Windows.Forms.MessageBox.Show(
                        _message,
                        _title,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Any failure other than an already-held lock goes to the standard handler. If
                    // the handler does not handle it, the exception is rethrown wrapped, with the
                    // original as the inner exception.
                    StandardExceptionHandler so = new StandardExceptionHandler("Trying to lock " + taskName + " task");
                    if (!so.HandleException(e))
                    {
                        throw new Exception(e.Message, e);
                    }
                }

                // The method returns false both when the lock is already held and when the handler
                // has dealt with the error.
                return false;
            }
        }

        /// <summary>
        /// Unlocks a task in the p/j task file if it is locked.
        /// </summary>
        /// <param name="taskToUnlock">Specifies the task to unlock.</param>
        /// <param name="elnetiaSession">The PJ session ELNETIA session</param>
        /// <returns>Returns true</returns>
        public static bool UnlockTask(int taskToUnlock, ELNETIASession elnetiaSession)
        {
            try
            {
                ArgumentValidator.ValidateNonNullReference(elnetiaSession, "elnetiaSession", "PJBusinessCommon.UnlockTask");

                DataAccessor accessor = new DataAccessor(elnetiaSession.CompanyDataFolderConnection);
                // Unlike LockTask, no parameters are passed here, so taskToUnlock is used only to
                // name the task in an error message.
                accessor.GetDataTable("ELNETIA_PJ_DbCommands", "PJUnlockTask");
                return true;
            }
            catch (Exception e)
            {
                string taskName = FindTaskName(taskToUnlock);
                StandardExceptionHandler so
                    = new StandardExceptionHandler("Trying to unlock " + taskName + " task");
                if (!so.HandleException(e))
                {
                    throw new Exception(e.Message, e);
                }
                // The method returns false only when the exception handler accepted the failure.
                return false;
            }
        }

        /// <summary>
        /// Find the name of the task
        /// </summary>
        /// <param name="taskID">PJ MAINID+SUBID as MAS task ID</param>
        /// <returns>Task Name. Method will throw argument exception if this is invoked on an invalid ID</returns>
        public static string FindTaskName(int taskID)
        {
            PJBusinessResources resMan = new PJBusinessResources();
            string taskName = "";

            // Every task constant passed to LockTask or UnlockTask needs a case here. Otherwise
            // error handling itself throws.
            switch (taskID)
            {
                case PJBusinessCommon.MAW_FIELD_REPORTS:
                    taskName = resMan.GetString("PJFieldReports_TaskName");
                    break;
                case PJBusinessCommon.MAW_MOVE_JOBS:
                    taskName = resMan.GetString("PJMoveJobs_TaskName");
                    break;
                default:
                    throw new ArgumentException("Invalid task - Need to add task name to Sage.Business.ELNETIA.ProjectManagement string resource.");
            }

            return taskName;
        }

    }
}
