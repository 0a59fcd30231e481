using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.AOF;
using Sage.Business.ELNETIA.ProjectManagement;
using Sage.Data.ELNETIA;

namespace Start
{
    /// <summary>Commands of part 005 (P/J job agents and the P/J task lock).</summary>
    internal static class ProjectManagementCommands
    {
        /// <summary>
        /// pj-job exists|get|update &lt;job&gt; [COLUMN=value...]: runs the agent PJAgentFactory gives for "PJJobExists",
        /// "GetPJJob" or "UpdatePJJob" on a task's working set and prints the result. An update reads the job
        /// (a new row when there is none), sets the columns and saves it.
        /// </summary>
        [Command("pj-job", "exists|get|update <job> [COLUMN=value...]")]
        private static int PJJob(string[] args)
        {
            if (args.Length < 2 || !new[] { "exists", "get", "update" }.Contains(args[0]))
            {
                throw new ArgumentException("pj-job needs exists, get or update and a job number.");
            }

            PJAgentFactory factory = new PJAgentFactory();
            TaskSession workingSet = new TaskSession();
            workingSet.SetValue("PJJobID", args[1]);
            if (args[0] == "exists")
            {
                factory.GetAgent("PJJobExists").Activate(workingSet);
                Console.WriteLine(workingSet.Contains("PJJobRLSAuthFailure") ? "access denied" : workingSet.GetValue("PJJobExists"));
                return 0;
            }

            factory.GetAgent("GetPJJob").Activate(workingSet);
            DataTable job = ((DataSet)workingSet.GetValue("PJData")).Tables["PJJobTable"];
            if (args[0] == "update")
            {
                DataRow row = job.Rows[0];
                if (row.RowState == DataRowState.Added)
                {
                    row["JNUM"] = args[1];
                }

                foreach (string assignment in args.Skip(2))
                {
                    int equals = assignment.IndexOf('=');
                    if (equals < 1)
                    {
                        throw new ArgumentException("Give each column as COLUMN=value: " + assignment);
                    }

                    row[assignment.Substring(0, equals)] = assignment.Substring(equals + 1);
                }

                factory.GetAgent("UpdatePJJob").Activate(workingSet);
                workingSet.RemoveValue("PJData");
                factory.GetAgent("GetPJJob").Activate(workingSet);
                job = ((DataSet)workingSet.GetValue("PJData")).Tables["PJJobTable"];
            }

            if (job.Rows[0].RowState == DataRowState.Added)
            {
                Console.WriteLine("Job " + args[1] + " not found.");
                return 0;
            }

            foreach (DataColumn column in job.Columns)
            {
                Console.WriteLine(column.ColumnName + "=" + job.Rows[0][column]);
            }

            return 0;
        }

        /// <summary>
        /// pj-task lock|unlock &lt;task id&gt; [lock|unlock &lt;task id&gt;]...: each lock starts the task in a session of
        /// its own (PJBusinessCommon.LockTask, creating the lock record), each unlock ends the latest session still
        /// open (PJBusinessCommon.UnlockTask); prints each result. A lock the task already holds shows the in-use message.
        /// </summary>
        [Command("pj-task", "lock|unlock <task id> [lock|unlock <task id>]...")]
        private static int PJTask(string[] args)
        {
            if (args.Length < 2 || args.Length % 2 != 0)
            {
                throw new ArgumentException("pj-task needs lock or unlock and a task id (e.g. 7010 move jobs, 3400 field reports).");
            }

            ELNETIASession logon = ELNETIASessionFactory.GetELNETIASession();
            Stack<ELNETIASession> sessions = new Stack<ELNETIASession>();
            for (int i = 0; i < args.Length; i += 2)
            {
                int task = int.Parse(args[i + 1]);
                bool result;
                if (args[i] == "lock")
                {
                    ELNETIASession session = new ELNETIASession { CompanyDataFolder = logon.CompanyDataFolder, UserName = logon.UserName, Password = logon.Password };
                    sessions.Push(session);
                    result = PJBusinessCommon.LockTask(task, true, session, task);
                }
                else if (args[i] == "unlock")
                {
                    result = PJBusinessCommon.UnlockTask(task, sessions.Count > 0 ? sessions.Pop() : logon);
                }
                else
                {
                    throw new ArgumentException("Unknown action " + args[i] + ": give lock or unlock.");
                }

                Console.WriteLine(args[i] + " " + task + ": " + result);
            }

            return 0;
        }
    }
}
