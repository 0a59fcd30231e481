using System;
using System.Data;
using System.IO;
using Sage.Data.ELNETIA;

namespace Sage.Logging
{
    /// <summary>
    /// The kind of a log entry.
    /// </summary>
    public enum LogType
    {
        /// <summary>A task's own message.</summary>
        Task,
        /// <summary>An audit record of a change.</summary>
        Audit,
        /// <summary>A run-time event.</summary>
        Runtime,
        /// <summary>A message for diagnosis.</summary>
        Debug,
    }

    /// <summary>
    /// The severity of a log entry.
    /// </summary>
    public enum LogSeverity
    {
        /// <summary>Information.</summary>
        Information,
        /// <summary>Information (the name some callers use).</summary>
        Informational = Information,
        /// <summary>A warning.</summary>
        Warning,
        /// <summary>An error.</summary>
        Error,
    }

    /// <summary>
    /// The style sheet the log viewer shows an entry's details with.
    /// </summary>
    public enum LogDetailsStyleSheet
    {
        /// <summary>Plain text.</summary>
        None,
        /// <summary>The audit table of changed values.</summary>
        AuditSetup,
    }

    /// <summary>
    /// An entry of the company's log. <see cref="Create"/> appends it to the log file of the open company
    /// (<c>Log/log.xml</c> in the company data folder, a DataSet with table <c>LogEntry</c>).
    /// </summary>
    public class LogEntry
    {
        /// <summary>The name of the log table (and of its rows' element).</summary>
        public const string TableName = "LogEntry";

        private static readonly object _fileLock = new object();

        /// <summary>The kind of entry.</summary>
        public LogType LogType { get; set; }

        /// <summary>The severity.</summary>
        public LogSeverity Severity { get; set; }

        /// <summary>The task that writes the entry.</summary>
        public string Task { get; set; }

        /// <summary>The message.</summary>
        public string Message { get; set; }

        /// <summary>The details.</summary>
        public string Details { get; set; }

        /// <summary>How the details are shown.</summary>
        public LogDetailsStyleSheet DetailsStyleSheetId { get; set; }

        /// <summary>
        /// The log file of a company data folder.
        /// </summary>
        public static string GetLogFilePath(string companyDataFolder)
        {
            return Path.Combine(Path.Combine(companyDataFolder, "Log"), "log.xml");
        }

        /// <summary>
        /// Appends the entry, with the time and the user, to the open company's log.
        /// </summary>
        public void Create()
        {
            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
            string path = GetLogFilePath(session.CompanyDataFolder);
            lock (_fileLock)
            {
                DataSet log = new DataSet("Log");
                if (File.Exists(path))
                {
                    log.ReadXml(path, XmlReadMode.ReadSchema);
                }
                else
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    DataTable table = log.Tables.Add(TableName);
                    table.Columns.Add("LogDate", typeof(DateTime));
                    table.Columns.Add("User", typeof(string));
                    table.Columns.Add("LogType", typeof(string));
                    table.Columns.Add("Severity", typeof(string));
                    table.Columns.Add("Task", typeof(string));
                    table.Columns.Add("Message", typeof(string));
                    table.Columns.Add("Details", typeof(string));
                    table.Columns.Add("DetailsStyleSheetId", typeof(string));
                }

                log.Tables[TableName].Rows.Add(DateTime.Now, session.UserName, LogType.ToString(), Severity.ToString(),
                    Task, Message, Details, DetailsStyleSheetId.ToString());
                log.WriteXml(path, XmlWriteMode.WriteSchema);
            }
        }
    }
}
