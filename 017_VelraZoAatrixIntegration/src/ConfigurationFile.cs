/*
 * Validates settings and writes them as an INI-style [CONFIG] section of key=value lines. The
 * constructor checks the path and the employer ID at once. The form, data file, directory and
 * history filter are set through properties afterward and checked only when WriteConfigurationFile
 * runs. That method first proves the file can be created, then checks the mode-dependent
 * requirements, converts both enums to text, and overwrites the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VelraZo.AatrixIntegration;

namespace VelraZo.AatrixIntegration
{
    public class ConfigurationFile
    {
        public ConfigurationFile(string configFilePath, string companyID, eOperationMode operationMode)
        {
            if (string.IsNullOrEmpty(configFilePath))
            {
                throw new ArgumentOutOfRangeException("configFilePath", "Missing argument: configFilePath may not be null or empty.");
            }
            if (string.IsNullOrEmpty(companyID))
            {
                throw new ArgumentOutOfRangeException("Federal Employer ID", "The federal employer ID must be configured in the Tax Group Setup task.");
            }
            // Runs after the empty check above, so ValidateCompanyID never sees null; the ID is
            // stored with its dashes intact.
            ValidateCompanyID(companyID);

            _configFilePath = configFilePath;
            _companyID = companyID;
            _operationMode = operationMode;
        }

        public string AatrixForm { get; set; }

        public string DataFile { get; set; }

        public string CompanyDirectory { get; set; }

        public eHistoryFilter HistoryFilter { get; set; }

        /// <summary>
        /// Returns true on success and throws on every failure, so the result is never false.
        /// </summary>
        public bool WriteConfigurationFile()
        {
            // The order matters: the probe deletes any existing file first, so a later validation
            // failure leaves no configuration file at all.
            ValidateConfigurationFilePath();
            ValidateAatrixForm();
            ValidateDataFile();
            // Operating mode & history filter must be converted to strings
            string operationMode = ConvertOperationModeEnum();
            string historyFilter = ConvertHistoryFilterEnum();

            // Create the file & write out the contents
            using (StreamWriter sw = new StreamWriter(_configFilePath))
            {
                sw.WriteLine("[CONFIG]");
                sw.WriteLine("Mode=" + operationMode);
                // The Form line is left out only in History mode; in Register mode it is written
                // even when AatrixForm is empty.
                if (_operationMode != eOperationMode.History)
                    sw.WriteLine("Form=" + AatrixForm);
                sw.WriteLine("DataFile=" + DataFile);
                sw.WriteLine("Company=" + _companyID);
                sw.WriteLine("CompanyDir=" + CompanyDirectory);   // Leaving this unpopulated causes problems at times, with aatrix incorrectly reporting a 'trial' period.
                sw.WriteLine("HistoryFilter=" + historyFilter);
                sw.Close();
            }
            return true;
        }

        /// <summary>
        /// Proves the path is writable by deleting any existing file, creating a missing folder,
        /// and creating and then deleting an empty file. Any error, including a refused delete, is
        /// rethrown as an IOException that carries only the path.
        /// </summary>
        private void ValidateConfigurationFilePath()
        {
            try
            {
                FileInfo oFileCheck = new FileInfo(_configFilePath);

                if (oFileCheck.Exists)
                    oFileCheck.Delete();

                FileInfo oFileTest = new FileInfo(_configFilePath);
                DirectoryInfo iDir = oFileTest.Directory;

                if (!iDir.Exists) iDir.Create();

                FileStream temp = oFileTest.Create();
                temp.Close();
                oFileTest.Delete();
            }
            catch
            {
                throw new IOException("Unable to create file " + _configFilePath + ".");
            }
        }

        private void ValidateCompanyID(string companyID)
        {
            int number = 0;
            // Example: "12-3456789" becomes "123456789", which has nine characters and parses, so
            // it passes; "12345678" fails the length test.
            string CompanyIdMinusDash = companyID.Replace("-", "");
            if (CompanyIdMinusDash.Length != 9)
            {
                throw new ArgumentOutOfRangeException("Federal Employer ID", "The federal employer ID must contain nine digits.");
            }
            if (!int.TryParse(CompanyIdMinusDash, out number))
            {
                throw new ArgumentOutOfRangeException("Federal Employer ID", "The federal employer ID must contain only digits.");
            }
        }

        private void ValidateAatrixForm()
        {
            // Form and data file are required only in Normal mode. History and Register let them
            // stay empty, so a bare "DataFile=" line can be written.
            if (_operationMode == eOperationMode.Normal && string.IsNullOrEmpty(AatrixForm))
            {
                throw new ArgumentOutOfRangeException("aatrixForm", "Missing argument: aatrixForm is required when operationMode is Normal.");
            }
        }

        private void ValidateDataFile()
        {
            if (_operationMode == eOperationMode.Normal && string.IsNullOrEmpty(DataFile))
            {
                throw new ArgumentOutOfRangeException("dataFile", "Missing argument: dataFile is required when operationMode is Normal.");
            }
        }

        private string ConvertOperationModeEnum()
        {
            string strResult = string.Empty;

            switch (_operationMode)
            {
                case eOperationMode.Normal:
                    strResult = "Normal";
                    break;

                case eOperationMode.History:
                    strResult = "History";
                    break;

                case eOperationMode.Register:
                    strResult = "Register";
                    break;

                // Values cast outside the known members throw here, so an unrecognized mode never
                // reaches the file.
                default:
                    throw new ArgumentOutOfRangeException("mode", "Unrecognized eOperatingMode value.");
            }

            return strResult;
        }

        private string ConvertHistoryFilterEnum()
        {
            string strResult = string.Empty;

            switch (HistoryFilter)
            {
                case eHistoryFilter.All:
                    strResult = "All";
                    break;

                case eHistoryFilter.Payroll:
                    strResult = "Payroll";
                    break;

                // The member spelled l099 is written as the text 1099.
                case eHistoryFilter.l099:
                    strResult = "1099";
                    break;

                case eHistoryFilter.HR:
                    strResult = "HR";
                    break;

                default:
                    throw new ArgumentOutOfRangeException("filter", "Unrecognized eHistoryFilter value.");
            }

            return strResult;
        }

        /// <summary>
        /// These are set once in the constructor and never changed, unlike the public properties.
        /// </summary>
        private string _configFilePath;
        private string _companyID;
        private eOperationMode _operationMode;
    }
}
