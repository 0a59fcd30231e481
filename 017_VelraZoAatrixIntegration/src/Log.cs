using System;
using Sage.Logging;

namespace VelraZo.AatrixIntegration
{
    public static class Log
    {
        public static void WriteLogMessage(string message, LogSeverity sev, string task)
        {
            try
            {
                var logEntry = new LogEntry();
                logEntry.LogType = LogType.Task;
                logEntry.Severity = sev;
                logEntry.Task = task;
                logEntry.Message = message;

                logEntry.Create();
            }
            catch { }  // do not throw errors just because the log write failed
        }

        public static void WriteLogMessageFromException(Exception ex, LogSeverity sev, string task)
        {
            try
            {
                var logEntry = new LogEntry();
                logEntry.LogType = LogType.Task;
                logEntry.Severity = sev;
                logEntry.Task = task;
                logEntry.Message = ex.Message;

                if (ex.Data != null && ex.Data.Count > 0)
                {
                    // Reading Data can fail on odd values; the entry is still written without
                    // Details.
                    try  // do not let a failure getting the exception data out impact the server side logging
                    {
                        string details = "Additional Information:";
                        foreach (System.Collections.DictionaryEntry de in ex.Data)
                        {
                            details += string.Format("{0}  {1}: {2}", Environment.NewLine, de.Key, de.Value);
                        }
                        logEntry.Details = details;
                    }
                    catch  { }
                }

                logEntry.Create();
            }
            catch { }  // do not throw errors just because the log write failed
        }
    }
}
