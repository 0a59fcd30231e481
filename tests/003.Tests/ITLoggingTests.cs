/*
 * Checks that ITLogging writes a log file named after the log name into the folder in TEMP, with a
 * header line first and then each message in write order. TEMP is pointed at a fresh folder and
 * restored in finally, even when an assertion fails.
 */
using System;
using System.IO;
using InstallToolsLogging;
using Xunit;

namespace InstallToolsLogging.Tests
{
    public class ITLoggingTests
    {
        [Fact]
        public void WriteLogString_WritesHeaderThenMessagesInOrder()
        {
            var temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(temp);
            var old = Environment.GetEnvironmentVariable("TEMP");
            Environment.SetEnvironmentVariable("TEMP", temp);
            try
            {
                var log = new ITLogging();
                log.WriteLogString("first", "install");
                log.WriteLogString("second", "install");

                var path = Path.Combine(temp, "install.log");
                // FileShare.ReadWrite lets the test read the file while the logger may still have
                // it open.
                using (var reader = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var text = new StreamReader(reader))
                {
                    // Splitting on both CR and LF and dropping empty entries makes the check
                    // independent of the line ending.
                    Assert.Equal(new[] { "****install Log****", "first", "second" },
                        text.ReadToEnd().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("TEMP", old);
            }
        }
    }
}
