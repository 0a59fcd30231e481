using System;
using System.Diagnostics;
using System.IO;

namespace InstallToolsLogging
{
     /// <summary>
     /// Holds one lazily opened log writer per instance; the first WriteLogString call chooses the
     /// file, and later calls append to it.
     /// </summary>
     public class ITLogging
    {
        #region PUBLIC METHODS
        /// <summary>
        /// Destructor to release the log file resources
        /// </summary>
        ~ITLogging()
        {
            try
            {
                // The stream exists only after WriteLogString opened it, so an unused instance has
                // nothing to close.
                if (null != this._LogFileStream)
                {
                    this._LogFileStream.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Log messanges to a log file
        /// </summary>
        public void WriteLogString(string strMessage, string strLogFileName)
        {
            try
            {
                // Only the first call creates the file; later calls use strLogFileName just in the
                // exception message.
                if (null == this._LogFileStream)
                {
                    // For example, "Setup" becomes "Setup.log" in the TEMP folder.
                    string strFileName = strLogFileName + ".log";

                    // Get %TEMP% folder path:
                    string strTemp = System.Environment.GetEnvironmentVariable("TEMP");
                    this._strLogFile = Path.Combine(strTemp, strFileName);

                    // CreateText overwrites an existing file of that name, so each instance starts
                    // a fresh log.
                    this._LogFileStream = File.CreateText(this._strLogFile);
                    this._LogFileStream.WriteLine("****" + strLogFileName + " Log****");
                    this._LogFileStream.Flush();
                }

                Trace.WriteLine(strMessage);
                this._LogFileStream.WriteLine(strMessage);
                // Flushing each line keeps the file complete even if the destructor never runs.
                this._LogFileStream.Flush();
            }
            catch (Exception e)
            {
                // Failures go to Trace only and are never thrown to the caller.
                Trace.WriteLine(string.Format("{0}.WriteLogString exception:\n{1}\n{2}", strLogFileName, e.Message, e.StackTrace));
            }
        }
        #endregion

        #region PRIVATE FIELDS
        private string _strLogFile;
        private StreamWriter _LogFileStream;

        #endregion
    }
}
