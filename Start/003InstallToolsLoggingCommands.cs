using System;
using System.Diagnostics;
using System.IO;
using InstallToolsLogging;

namespace Start
{
    /// <summary>Commands of part 003 (install tools logging).</summary>
    internal static class InstallToolsLoggingCommands
    {
        /// <summary>install-log &lt;name&gt; &lt;message&gt;...: writes the messages to %TEMP%/&lt;name&gt;.log and prints its path; a log not written is an error.</summary>
        [Command("install-log", "<name> <message>...")]
        private static int InstallLog(string[] args)
        {
            if (args.Length < 2)
            {
                throw new ArgumentException("install-log needs a log name and at least one message.");
            }

            // The library only traces a failure to write; the trace tells the start whether the log was written.
            var trace = new StringWriter();
            var listener = new TextWriterTraceListener(trace);
            Trace.Listeners.Add(listener);
            try
            {
                var log = new ITLogging();
                for (int i = 1; i < args.Length; i++)
                {
                    log.WriteLogString(args[i], args[0]);
                }
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            string path = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), args[0] + ".log");
            string[] failure = trace.ToString().Split(new[] { ".WriteLogString exception:\n" }, 2, StringSplitOptions.None);
            if (failure.Length > 1)
            {
                throw new IOException("The log " + path + " was not written: " + failure[1].Split('\n')[0]);
            }

            Console.WriteLine(path);
            return 0;
        }
    }
}
