using System;
using System.Windows.Forms;
using System.Net;

namespace VelraZo.AatrixIntegration {
    /// <summary>
    /// Run class
    /// 
    /// This class contains methods used to run the Aatrix program.
    /// </summary>
    public static class Run {

        /// <summary>
        /// Launches the Aatrix  App.
        /// </summary>
        /// 
        /// <param name="companyTaxId">the company's Tax Id</param>
        /// 
        /// <param name="formName">name of form (ex. 1099 Misc)</param>
        /// <param name="appName">Forms corresponding app</param>
        /// <param name="strGUIDFedIDFolderPath">the fully qualified path to the current GUID folder</param>
        /// <param name="mode">Determines operational mode (view, generate, etc.)</param>
        /// <param name="historyFilter">Determines which history entries are shown</param>
        /// 
        /// <returns>true if Aatrix is able to launch, false if Aatrix Cannot launch</returns>
        public static bool LaunchFormsViewer(string companyTaxId, string formName, string appName, string strGUIDFedIDFolderPath, eOperationMode mode, eHistoryFilter historyFilter) {
          // The config.ini is rewritten on each launch with the truncated ID, so the viewer always
          // reads current settings.
          ConfigurationFile c = new ConfigurationFile(strGUIDFedIDFolderPath + "\\" + Setup.ConfigFile, Setup.TruncateToNineDigits(companyTaxId), mode);

          c.HistoryFilter = historyFilter;
          c.AatrixForm = formName;
          c.DataFile = Setup.GetOutputFullFilePath(appName, strGUIDFedIDFolderPath);
          c.CompanyDirectory = strGUIDFedIDFolderPath;
          // A failed write shows an error and stops before the program is started.
          bool success = c.WriteConfigurationFile();

          if (!success)
          {
            MessageBox.Show(Properties.Resources.ErrorUnableToCreateConfigFile, Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
          }

          ProgramLauncher programLauncher = new ProgramLauncher(Setup.pathToAatrixApp, Setup.VENDOR_CODE);
          programLauncher.Key = Setup.Key;

          // Returns as soon as the process starts; the viewer is not waited on.
          return programLauncher.LaunchFormsViewer(strGUIDFedIDFolderPath + "\\" + Setup.ConfigFile);
        }

        public static void DoUpdateIfNecessary()
        {
            ProgramLauncher programLauncher = new ProgramLauncher(Setup.pathToAatrixApp, Setup.VENDOR_CODE);
            eUpdateCheckResult updateCheckResult = programLauncher.CheckForUpdates();

            // Any other result, including a failure, lets the caller go on without updating.
            if (updateCheckResult == eUpdateCheckResult.MandatoryUpdate || updateCheckResult == eUpdateCheckResult.OptionalUpdate)
            {
                DialogResult answer = MessageBox.Show("An update is available for Aatrix.  After the update completes, please launch this task again.\n\n Would you like to update now?", Setup.TaskTitle, MessageBoxButtons.YesNoCancel);
                if (answer == DialogResult.Yes)
                {
                    programLauncher.DoUpdate();
                    // Throwing with an empty message stops the current task after the update is
                    // started, so the user has to launch it again.
                    throw new AatrixErrorException(string.Empty);
                }
                else if (answer == DialogResult.Cancel)
                {
                    throw new AatrixErrorException(string.Empty);
                }
            }
        }

        #region Utility Functions

        /// <summary>
        /// Determines if there is an internet connection available on the local machine. Displays dialog if not.
        /// </summary>
        public static bool ValidateInternetConnection()
        {
            bool bConnectionPresent = false;
            try
            {
                // A DNS lookup is the only connectivity test; a reply means a connection is
                // assumed.
                IPHostEntry hostEnt = Dns.GetHostEntry("www.aatrix.com");
                bConnectionPresent = true;
            }
            catch (Exception)
            {
                DialogResult retval = MessageBox.Show(Properties.Resources.IDS_AATRIX_UNAVAILABLE, "eFile Connectivity",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Yes continues offline and returns false; No aborts through the exception.
                if (retval == DialogResult.No) // go on to generate the file in limbo state
                    throw new AatrixErrorException("http://www.aatrix.com is not accessible.");
            }

            return bConnectionPresent;
        }
        #endregion Utility Functions

    }
}
