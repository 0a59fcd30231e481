using System;
using System.Runtime.CompilerServices;
using Sage.Data.ELNETIA;
using Sage.Messaging;

namespace Sage.AOF
{
    /// <summary>
    /// Which message board of a working set a message goes to.
    /// </summary>
    public enum WorkingSetScope
    {
        /// <summary>No particular scope: the working set's board.</summary>
        None,
        /// <summary>The task's board.</summary>
        Task,
        /// <summary>The working set's own board.</summary>
        WORKSET,
    }

    /// <summary>
    /// The keys under which a working set holds its connections.
    /// </summary>
    public static class WorkingSetConnectionKeys
    {
        /// <summary>The <see cref="AccountingConnectionInfo"/> of the company data folder.</summary>
        public const string AccountingConnection = "AccountingConnection";
    }

    /// <summary>
    /// Message ids the framework's tasks answer.
    /// </summary>
    public static class Constants
    {
        /// <summary>Asks the task's notes editor for the current notes (the argument is the DataSet to fill).</summary>
        public const string GetCurrentNotes = "GetCurrentNotes";

        /// <summary>Asks whether the task's notes have unsaved changes (a success's first return value is "True" or "False").</summary>
        public const string IsDirty = "IsDirty";
    }

    /// <summary>
    /// The message boards of working sets. Each working set has one board, whatever the scope: it reaches
    /// the targets added to it, then the targets running in the program, then the routing catalog loaded into it.
    /// </summary>
    public static class WorkingSetMessageBoards
    {
        private static readonly ConditionalWeakTable<WorkingSet, IMessageBoard> _boards = new ConditionalWeakTable<WorkingSet, IMessageBoard>();

        /// <summary>
        /// The message board of the working set.
        /// </summary>
        public static IMessageBoard MessageBoard(this WorkingSet workingSet, WorkingSetScope scope)
        {
            return _boards.GetValue(workingSet, ws => new MessageBoard(new MessageTargetCache(), SystemMessageBoardFactory.LocalMessageBoardTargetCache));
        }

        /// <summary>
        /// The message board of the working set's task.
        /// </summary>
        public static IMessageBoard MessageBoard(this WorkingSet workingSet)
        {
            return MessageBoard(workingSet, WorkingSetScope.Task);
        }
    }

    /// <summary>
    /// The working set the framework hands to agents and pages (a task session is one).
    /// </summary>
    public class WorkingSetV1 : WorkingSet
    {
    }

    /// <summary>
    /// The working set of a running task: it holds the logon session and the company connection.
    /// </summary>
    public class TaskSession : WorkingSetV1
    {
        /// <summary>
        /// Creates the task's working set for the current logon session; with a company open it holds
        /// the company connection under <see cref="WorkingSetConnectionKeys.AccountingConnection"/>.
        /// </summary>
        public TaskSession()
        {
            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
            MainSession = session;
            if (session.CompanyDataFolder != null)
            {
                AddValue(WorkingSetConnectionKeys.AccountingConnection, session.CompanyDataFolderConnection);
            }
        }

        /// <summary>The logon session (an <see cref="ELNETIASession"/>).</summary>
        public object MainSession { get; private set; }

        /// <summary>
        /// Sends a warning to the task's "Warning" targets.
        /// </summary>
        public void SendWarning(Exception warning)
        {
            this.MessageBoard(WorkingSetScope.Task).SendMessage(new MessageTypeDescriptor("Warning").Xml, warning);
        }
    }
}
