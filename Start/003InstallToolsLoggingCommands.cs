using System;
using System.IO;
using InstallToolsLogging;

namespace Start
{
    /// <summary>Commands of part 003 (install tools logging).</summary>
    internal static class InstallToolsLoggingCommands
    {
        /// <summary>install-log &lt;name&gt; &lt;message&gt;...: writes the messages to %TEMP%/&lt;name&gt;.log and prints its path.</summary>
        [Command("install-log", "<name> <message>...")]
        private static int InstallLog(string[] args)
        {
            if (args.Length < 2)
            {
                throw new ArgumentException("install-log needs a log name and at least one message.");
            }

            var log = new ITLogging();
            for (int i = 1; i < args.Length; i++)
            {
                log.WriteLogString(args[i], args[0]);
            }

            Console.WriteLine(Path.Combine(Environment.GetEnvironmentVariable("TEMP"), args[0] + ".log"));
            return 0;
        }
    }
}
