using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sage.Data.ELNETIA;
using System.Text.RegularExpressions;

namespace VelraZo.AatrixIntegration { 
    /// <summary>
    /// Class Setup
    /// 
    /// This class contains methods used to get the application ready to
    /// launch the Aatrix program.
    /// </summary>
    public static class Setup
    {
        #region Class Variables

        /// <summary>
        /// The relative path suffix to the aatrix forms folder
        /// </summary>
        static string _relativePathToAatrixApp = "\\Aatrix Software\\Aatrix Forms\\MINOVIO";

        /// <summary>
        /// The path to the aatrix forms folder. It is composed of the base path + the relative path suffix
        /// </summary>
        static string _pathToAatrixApp = string.Empty;

        /// <summary>
        /// Contains a reference to the Forms reader which reads the definitions of the
        /// forms supported in the current installation.
        /// </summary>
        static AatrixFormsReader _formReader;

        /// <summary>
        /// Saving Aatrix data (basically W2 data) are saved to this folder
        /// </summary>
        public const string FormsFolderName = "Aatrix Forms";

        /// <summary>
        /// Used as the caption of dialogs and of the form; set it before the first form is created,
        /// since Initialize copies it.
        /// </summary>
        public static string TaskTitle = "";

        /// <summary>
        /// Aatrix "config.ini" file name.
        /// </summary>
        public const string ConfigFile = "config.ini";

        /// <summary>
        /// Determines the vendor code which supplies eFiling capability to the consuming apps.
        /// </summary>
        public static string VENDOR_CODE = "AATRIX_VENDOR_CODE";

        /// <summary>
        /// Aatrix configuration file header (references a specific company, used to filter results).
        /// </summary>
        public const string CONFIG_INI_COMPANY_KEY = @"Company=";

        /// <summary>
        /// Aatrix Form Data file extension (used for a history 'quick' search).
        /// </summary>
        private const string _outputFileExtension = ".aef";

        #endregion Class Variables

        #region Public Properties & Constructors

        /// <summary>
        /// Takes effect only before the first read of pathToAatrixApp, which caches the combined
        /// path.
        /// </summary>
        public static void SetRelativePathToAatrixApp(string inputString)
        {
            _relativePathToAatrixApp = inputString;
        }

        /// <summary>
        /// Updates Aatrix to the latest version, assuming that the internet is available
        /// </summary>
        public static void UpdateAatrixIfNecessary() {
            // When the connection check fails and the user chooses to go on, the update check is
            // skipped rather than attempted.
            if (Run.ValidateInternetConnection()) {
                Run.DoUpdateIfNecessary();
            }
        }

        /// <summary>
        /// Must be set before any ProgramLauncher is built; an empty value makes its constructor
        /// throw.
        /// </summary>
        public static void SetVendorCode(string inputString)
        {
            VENDOR_CODE = inputString;
        }

        /// <summary>
        /// Creates the Aatrix folder for the current GUID folder, if necessary.
        /// </summary>
        /// 
        /// <param name="companyTaxId">the company's Tax Id</param>
        /// <param name="companyName">the company's name</param>
        /// <param name="strGuidFedIDFolder">the fully qualified path to the current GUID folder</param>
        /// <returns></returns>
        public static bool RegisterAatrix(string companyTaxId, string companyName, string strGuidFedIDFolder)
        {
          // Only ensures the folder exists; no registration is done from this call.
          return CreateAatrixFolder(strGuidFedIDFolder);
        }

        /// <summary>
        /// Preforms Aatrix registration
        /// </summary>
        /// 
        /// <param name="companyTaxId">the company's Tax Id</param>
        /// <param name="companyName">the company's name</param>
        /// <param name="strGuidFedIDFolder">the fully qualified path to the current GUID folder</param>
        /// <returns></returns>
        private static bool PerformAatrixRegistrationWithoutCreatingAatrixFolder(string companyTaxId, string companyName, string strGuidFedIDFolder)
        {
          bool ret = false;
          // The ID is cut after its ninth digit so registration uses the same key as the config
          // files and saved-ID lookups.
          string truncatedEin = TruncateToNineDigits(companyTaxId);

          try
          {
            Registration reg = new Registration(pathToAatrixApp);
            reg.Initialize(pathToAatrixApp, VENDOR_CODE);

            // Registration is sent only when the category is missing or the code is invalid, so
            // calling this repeatedly for a registered ID does no more than the checks.
            if (!reg.IsCategoryRegistered(truncatedEin, VENDOR_CODE, CategoryEnum.HR, "", 2017, 12) || !reg.HasValidRegCode(truncatedEin))
            {
              UserInfo newUser = new UserInfo();
              newUser.CompanyName = companyName;
              newUser.Ein = truncatedEin;
              newUser.CustomerIdentifier = null;

              UserRegCode regCode = new UserRegCode();
              regCode.Month = 12;
              regCode.Year = 2017;
              regCode.State1 = '\0';
              regCode.State2 = '\0';
              regCode.State3 = '\0';
              regCode.CompanyTier = CompanyTierEnum.Unlimited;
              regCode.EmployeeTier = EmployeeTierEnum.Unlimited;
              regCode.FileOptEfile = 1;
              regCode.FileOptPrint = 1;
              regCode.PlainPaper = 1;
              regCode.CatFederal = 1;
              regCode.CatState = 1;
              regCode.CatW2 = 1;
              regCode.Cat1099 = 1;
              regCode.CatHumanResources = 1;

              reg.RegisterUserEx(newUser, regCode);
            }

            // If any call above throws, reg is not disposed and the method returns false after
            // showing the error.
            reg.Dispose();
            ret = true;
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message, "Error Registering Aatrix", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Log.WriteLogMessage("We are unable to register Aatrix - " + ex.Message, Sage.Logging.LogSeverity.Error, "Aatrix Tasks");
          }

          return ret;
        }

        /// <summary>
        /// Creates one Aatrix folder
        /// </summary>
        /// 
        /// <param name="strGuidFedIDFolder">the fully qualified path to the current GUID folder</param>
        /// <returns></returns>
        public static bool CreateAatrixFolder(string strGuidFedIDFolder)
        {
          bool ret = true;

          try
          {
            // CreateDirectory also builds missing parent folders; failure is reported to the user
            // and logged, and false is returned.
            if (!Directory.Exists(strGuidFedIDFolder))
            {
              Directory.CreateDirectory(strGuidFedIDFolder);
            }
          }
          catch (Exception ex)
          {
            ret = false;
            MessageBox.Show(ex.Message, "Error Creating Aatrix Folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Log.WriteLogMessage("We are unable to create Aatrix Folder - " + ex.Message, Sage.Logging.LogSeverity.Error, "Aatrix Tasks");
          }

          return ret;
        }
        #endregion Public Constructors

        #region Public Data Memebers

        /// <summary>
        /// Read Forms supported by the current installed version of Aatrix Forms.
        /// </summary>
        public static AatrixFormsReader FormReader
        {
            get
            {
                // Lazily built once per process; the forms list is read on first use and warnings
                // only go to the log.
                if (_formReader == null)
                {
                    _formReader = new AatrixFormsReader();
                    var warnings = _formReader.ReadForms(pathToAatrixApp + "\\forms.txt");
                    if (warnings.Any()) {
                        string warningsText = String.Join(",", warnings);
                        Log.WriteLogMessage("The following warnings occurred: " + warningsText, Sage.Logging.LogSeverity.Informational, "Aatrix Tasks");
                    }
                }
                return _formReader;
            }
        }

        /// <summary>
        /// Gets the fully qualified path to Aatrix installation folder
        /// </summary>
        public static string pathToAatrixApp
        {
          get
          {
            // Initialize pathToAatrixApp only first time get is accessed
            if (string.IsNullOrEmpty(_pathToAatrixApp))
            {
              _pathToAatrixApp = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + _relativePathToAatrixApp;
              // Concatenation with a non-empty suffix never yields an empty string, so this check
              // only applies when both parts are empty.
              if (string.IsNullOrEmpty(_pathToAatrixApp))
              {
                throw new AatrixErrorException(Properties.Resources.AatrixNotInstalled);
              }
            }

            return _pathToAatrixApp;
          }
        }

        /// <summary>
        /// Gets the fully qualified path to the folder where Aatrix's data files are stored for the indicated form
        /// </summary>
        private static string GetFormDataFolderOutputDirectory(string appName, string applicationOrFormBeingProcessed)
        {
          // DataFolderPath is joined without a separator, so it is expected to end with a
          // backslash.
          string strFormsRootFolder = DataFolderPath + FormsFolderName;
          if (applicationOrFormBeingProcessed != null && applicationOrFormBeingProcessed.Length > 0)
            strFormsRootFolder = strFormsRootFolder + "\\" + applicationOrFormBeingProcessed;

          return strFormsRootFolder;
        }

        /// <summary>
        /// Gets the GUID tied to the federal id specified
        /// </summary>
        /// 
        /// <param name="appName">the app name</param>
        /// <param name="applicationOrFormBeingProcessed">the form name</param>
        /// <param name="CompanyFedID">The company federal ID</param>
        /// <returns></returns>
        public static string GetOutputFileGUIDFedIDDirectory(string appName, string applicationOrFormBeingProcessed, string CompanyFedID)
        {
          string strOutputFileGUIDFedIDDirectory = GetFormDataFolderOutputDirectory(appName, applicationOrFormBeingProcessed);
          Dictionary<string, string> fedIDsTofolders = GetSavedFedIDs(appName, applicationOrFormBeingProcessed, CompanyFedID);
          // The lookup key is the ID with hyphens removed and cut after nine digits, matching how
          // found entries are stored in GetSavedFedIDs.
          string fedIDToMatch = CompanyFedID.Replace("-", "");
          fedIDToMatch = TruncateToNineDigits(fedIDToMatch);

          // An ID with no saved folder gets a new GUID folder and a History-mode config.ini naming
          // it, so the next lookup finds it.
          if (fedIDsTofolders.Count == 0 || !fedIDsTofolders.ContainsKey(fedIDToMatch))
          {
            strOutputFileGUIDFedIDDirectory = strOutputFileGUIDFedIDDirectory + "\\" + Guid.NewGuid().ToString();
            // The config stores the truncated ID with its hyphens kept, e.g. "12-3456789";
            // matching later strips hyphens from both sides.
            var aatrixConfig = new ConfigurationFile(strOutputFileGUIDFedIDDirectory + "\\" + Setup.ConfigFile, TruncateToNineDigits(CompanyFedID), eOperationMode.History);
            aatrixConfig.DataFile = Setup.GetOutputFullFilePath(appName, strOutputFileGUIDFedIDDirectory);
            aatrixConfig.CompanyDirectory = strOutputFileGUIDFedIDDirectory;
            aatrixConfig.WriteConfigurationFile();
          }
          else
            strOutputFileGUIDFedIDDirectory = fedIDsTofolders[fedIDToMatch];
          return strOutputFileGUIDFedIDDirectory;
        }

        /// <summary>
        /// Gets the full path of the Aatrix data file created on save or browse
        /// </summary>
        /// 
        /// <param name="appName">the app name</param>
        /// <param name="strOutputFolder">The company output folder</param>
        /// <returns></returns>
        public static string GetOutputFullFilePath(string appName, string strOutputFolder)
        {
          return (strOutputFolder + "\\" + appName + _outputFileExtension);
        }

        /// <summary>
        /// Returns the key we use for all local Aatrix access.
        /// </summary>
        public static string Key { get { return "AATRIX_ACCESS_KEY"; } }

        /// <summary>
        /// Returns the list of FedIDs that Aatrix has been used with.
        /// </summary>
        /// 
        /// <param name="appName">the application name</param>
        /// <param name="applicationOrFormBeingProcessed">the form name</param>
        /// <returns>A Dictionary object of FedIDs with the key of the fed id and a value that is the guid folder that the fed id is contained in.</returns>
        public static Dictionary<string, string> GetFedIDHistoryList(string appName, string applicationOrFormBeingProcessed)
        {
          // An empty filter lists only folders with saved reports, keyed by the raw Company value
          // as written in config.ini.
          return GetSavedFedIDs(appName, applicationOrFormBeingProcessed, "");
        }

        /// <summary>
        /// Gets a collection of saved FedIDs, and returns a Dictionary object containing FedIDs as keys, Guid folder names as values
        /// </summary>
        /// 
        /// <param name="appName">the application name</param>
        /// <param name="applicationOrFormBeingProcessed">the form name</param>
        /// <returns>A Dictionary object of FedIDs with the key of the fed id and a value that is the guid folder that the fed id is contained in.</returns>
        private static Dictionary<string, string> GetSavedFedIDs(string appName, string applicationOrFormBeingProcessed, string fedIDtoMatch)
        {
          string strOutputFoldersRoot = GetFormDataFolderOutputDirectory(appName, applicationOrFormBeingProcessed);
          Dictionary<string, string> retlist = new Dictionary<string, string>();

          try
          {
            if (Directory.Exists(strOutputFoldersRoot))
            {
              string[] subfolders = Directory.GetDirectories(strOutputFoldersRoot);
              if (subfolders.Length >= 1)
              {
                bool found = false;
                foreach (string subfolder in subfolders)
                {
                  bool savedReportsExist = SavedReportsExist(subfolder);
                  // With an ID to match every folder is read; with no ID only folders holding
                  // saved reports are listed.
                  if (fedIDtoMatch.Length > 0 || savedReportsExist)
                  {
                    string FilePath = subfolder + "\\" + Setup.ConfigFile;
                    if (File.Exists(FilePath))
                    {
                      TextReader tr = new StreamReader(FilePath);
                      string line = null;
                      bool done = false;
                      // Only the first Company= line of each config.ini is used.
                      while ((line = tr.ReadLine()) != null && !done)
                      {
                        line = line.Trim();
                        string strValue = "";
                        if (line != "" && line.StartsWith(CONFIG_INI_COMPANY_KEY))
                        {
                          done = true;  // read all we need to on this file

                          int index = line.LastIndexOf(CONFIG_INI_COMPANY_KEY);
                          strValue = line.Remove(index, CONFIG_INI_COMPANY_KEY.Length);
                          // Matching compares IDs without hyphens, cut after nine digits, ignoring
                          // case.
                          found = (fedIDtoMatch.Length > 0 && FedIDsMatch(fedIDtoMatch, strValue));
                          if (found || fedIDtoMatch.Length == 0)
                          {
                            // if whatever we are checking, older or newer ones, has hyphens, get rid of them up-front in case
                            // the full id has them, because neither will.
                            if (found)
                              strValue = strValue.Replace("-", "");
                            // Duplicate IDs across folders overwrite, so the last folder listed
                            // wins in the unfiltered list.
                            retlist[strValue] = subfolder;
                          }
                        }
                      }
                      tr.Close();
                    }
                  }
                  // Stops at the first matching folder, so a filtered result holds at most one
                  // entry.
                  if (found)
                    break;
                }
              }
            }
          }
          catch { }  // do not bother to report errors, if we can't read it we just won't have the values
          return retlist;
        }

        /// <summary>
        /// Determines if the app for a given guid has any saved records.
        /// </summary>
        /// 
        /// <param name="guidFolder">A folder that represents a GUID. An app should be in this folder.</param>
        /// <returns>True if the app has at least one record that it has been run with.</returns>
        static bool SavedReportsExist(string guidFolder)
        {
          List<string> allDirectories = new List<string>();
          allDirectories.AddRange(Directory.GetDirectories(guidFolder));
          List<string> foldersToSearchForAEFFiles = new List<string>();

          // Matches names ending in "\Drafts"; 7 is the length of that suffix.
          IEnumerable<string> parentDirectories = from string s in allDirectories where s.LastIndexOf("\\Drafts") == (s.Length - 7) select s;

          // no Drafts folder directly below the guid folder, so search one level deeper
          if ((parentDirectories == null) || (parentDirectories.Count() == 0))
          {
            foreach (string s in allDirectories)
            {
              foldersToSearchForAEFFiles.AddRange(Directory.GetDirectories(s));
            }
          }
          else
            foldersToSearchForAEFFiles = allDirectories;

          List<string> subFolders = new List<string>();
          subFolders.AddRange(from string s in foldersToSearchForAEFFiles where s.LastIndexOf("\\Drafts") == (s.Length - 7) select s);
          // 10 is the length of "\Histories".
          subFolders.AddRange(from string s in foldersToSearchForAEFFiles where s.LastIndexOf("\\Histories") == (s.Length - 10) select s);

          bool saved = false;  // initialize to not saved

          // search each one
          foreach (string s in subFolders)
          {
            // Only files other than .aef count as saved reports; one is enough.
            saved = (RemoveAEFFromFileList(Directory.GetFiles(s)).Count >= 1);
            if (saved)
              break;
          }

          return saved;
        }

        private static System.Collections.ArrayList RemoveAEFFromFileList(string[] fileList)
        {
          System.Collections.ArrayList retlist = new System.Collections.ArrayList();
          foreach (string file in fileList)
          {
            System.IO.FileInfo fi = new System.IO.FileInfo(file);
            string extension = fi.Extension;
            // Case-insensitive match, so ".AEF" is filtered out too.
            if (String.Compare(extension, _outputFileExtension, true) != 0)
              retlist.Add(file);
          }
          return retlist;
        }

        /// <summary>
        /// Compares 2 fed ids (any combination can be passed to see if they match
        /// </summary>
        /// <param name="fedID1"></param>
        /// <param name="fedID2"></param>
        /// <returns>boolean indicating whether or not the ids match</returns>
        static bool FedIDsMatch(string fedID1, string fedID2)
        {
          string truncatedFedID1 = TruncateToNineDigits(fedID1.Replace("-", ""));
          string truncatedFedID2 = TruncateToNineDigits(fedID2.Replace("-", ""));
          return (String.Compare(truncatedFedID1, truncatedFedID2, true) == 0);
        }

        /// <summary>
        /// Gets the company data folder
        /// </summary>
        public static string DataFolderPath
        {
          get
          {
            try
            {
              return ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder;
            }
            catch // this might throw if we are not in the Gold environment
            {
              throw new AatrixErrorException(Properties.Resources.ErrorCompanyDataFolder);
            }
          }
        }

        #endregion Public Data Members

        #region Utility Functions

        /// <summary>
        /// Truncates an FEIN right after its 9th digit, if it has that many.
        /// </summary>
        /// 
        /// <param name="ein">The un-parsed Fed ID number.</param>
        /// <returns>The Fed ID number with at most 9 digits</returns>
        public static string TruncateToNineDigits(string ein)
        {
          string retstr = "";
          int digitsFound = 0;
          // Every character is kept, hyphens included, until the ninth digit: "12-34567890"
          // becomes "12-3456789". Strings with fewer digits are returned whole.
          for (int i = 0; i < ein.Length; i++)
          {
            retstr += ein[i].ToString();
            if (ein[i] >= '0' && ein[i] <= '9')
              digitsFound++;
            if (digitsFound >= 9)
              break;
          }
          return retstr;
        }

        /// <summary>
        /// Removes any characters that can be contained in an FEIN that Aatrix doesn't support.
        /// </summary>
        /// 
        /// <param name="ein">The un-parsed Fed/SS ID number.</param>
        /// <returns>An FEIN [with 9 ints and optional hyphen]</returns>
        public static string RemoveBadChars(string ein, bool foreign)
        {
          string retstr = "";
          string teststr = ein;
          for (int i = 0; i < teststr.Length; i++)
          {
            char ch = teststr[i];
            bool isGoodChar = false;
            // Digits and hyphens always stay; ASCII letters stay only for foreign IDs.
            if ((ch >= '0' && ch <= '9') || ch == '-')
            {
              isGoodChar = true;
            }
            else if (foreign && ((ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z')))
            {
              isGoodChar = true;
            }
            if (isGoodChar)
              retstr += ch.ToString();
          }
          return retstr;
        }

        /// <summary>
        /// Doubles all single quotes ( ' ) in order to prevent an error during DB update.
        /// </summary>
        /// <param name="inputString">the string to modify.</param>
        /// <returns>string where single quotes are doubled</returns>
        public static string MakeStringSafeForSQL(string inputString)
        {
            string outString = string.Empty;

            Int32 offset = inputString.IndexOf('\'');
            while (offset >= 0)
            {
                // A quote already doubled is passed through unchanged, so "O''Neil" stays as is
                // while "O'Neil" becomes "O''Neil".
                if (offset + 1 < inputString.Length && inputString.Substring(offset + 1, 1) == "'")
                {
                    outString += inputString.Substring(0, offset + 2);
                    inputString = inputString.Substring(offset + 2);
                }
                else
                {
                    outString += inputString.Substring(0, offset + 1) + "'";
                    inputString = inputString.Substring(offset + 1);
                }
                offset = inputString.IndexOf('\'');
            }
            outString += inputString;

            return outString;
        }

        /// <summary>
        /// Parses out the name so that it can be passed to the 1099 MISC form
        /// </summary>
        /// 
        /// <param name="fullName">The full name from the recipient database</param>
        /// <param name="firstName">The first name parsed from the full name</param>
        /// <param name="middleName">The middle name parsed from the full name</param>
        /// <param name="lastName">The last name parsed from the full name</param>
        /// <param name="suffix">The suffix parsed from the full name</param>
        public static void ParseFullNameIntoParts(string fullName, out string firstName, out string middleName, out string lastName, out string suffix)
        {
            // Aatrix expects names to be in the format <last name> SEMI-COLON <first name(<the rest of the names - typically middle initial>) SEMI_COLON <suffix>
            firstName = middleName = lastName = suffix = string.Empty;
            if (!string.IsNullOrEmpty(fullName))
            {
                Regex re = new Regex("(;)");
                // The capture group keeps each ';' as its own element, so parts sit at even
                // indexes: "Doe;John Q;Jr" gives [Doe, ;, John Q, ;, Jr]. The limit of 3 stops
                // splitting after two parts, so [4] is never reached here.
                string[] strSplit = re.Split(fullName, 3);
                if (strSplit.Length > 0)
                    lastName = strSplit[0].Trim();

                if (strSplit.Length > 2)
                {
                    firstName = strSplit[2].Trim();
                    string[] strFirstAndMidNames = firstName.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    // Only an exact two-word given name is split; three or more words stay whole
                    // in firstName.
                    if (strFirstAndMidNames.Length == 2)
                    {
                        firstName = strFirstAndMidNames[0];
                        middleName = strFirstAndMidNames[1];
                    }
                }

                if (strSplit.Length > 4)
                    suffix = strSplit[4].Trim();
            }
        }

        /// <summary>
        /// Parses out the first and last name so that it can be passed to the 941 form
        /// </summary>
        /// 
        /// <param name="nameToParse">The full name from the recipient database</param>
        /// <param name="first">The first name parsed from the full name</param>
        /// <param name="last">The last name parsed from the full name</param>
        public static void ParseFirstAndLastNames(string nameToParse, out string first, out string last)
        {
            first = last = string.Empty;

            // Contains(char) resolves to the LINQ extension over the string's characters.
            if (nameToParse.Contains(';'))
            {
                first = XeEditName(nameToParse, XeEditNameOption.XE_FIRST_NAME);
                string tempLast = XeEditName(nameToParse, XeEditNameOption.XE_SWITCH_NAMES);
                // XE_SWITCH_NAMES returns the whole given-name part (middle initial included), a
                // space, then last name, so removing that part's length and the space leaves "Doe".
                tempLast = tempLast.Remove(0, nameToParse.Split(';')[1].Trim().Length);
                last = tempLast.TrimStart();
            }
            else
            {
                // Without a semicolon the first space-separated word is taken as the first name
                // and the rest joined as the last name; repeated spaces give empty words.
                string[] names = nameToParse.Split(' ');
                if (names.Count() > 0)
                    first = names[0];
                for (int i = 1; i < names.Count(); i++)
                {
                    if (i > 1)
                        last += " ";
                    last += names[i];
                }
            }
        }

        /*
                 *    This routine aids in manipulating names that contain 0 or more
                 *    leading and/or trailing SEMI-COLONS as well as names that could contain
                 *    suffix data that starts at least 2 SEMI-COLONS.
                 *
                 *    In most cases, a Caller passes a name AND an option/flag.  The
                 *    returned value depends on the option passed.
                 *
                 *    Valid names look like:
                 *            LastName;FirstName SEMI-COLON
                 *            LastName;FirstName;
                 *            LastName;FirstName;;
                 *            LastName;;
                 *            LastName;;SEMI-COLON
                 *            LastName;FirstName;MI.
                 *            LastName;FirstName;MI. ,suffix
                 *            LastName;FirstName;MI. ,suffix;
                 *            LastName;FirstName;MI. ,suffix;;
                 *
                 *
                 *            For purposes of accepting defaults/showing user data,
                 *            XE_EditName is also used to return one of the 2 name formats to the caller.
                 *            Name is displayed in form or used as one of the 2 forms.
                 *
                 *   Format 1:        LastName FirstName  MI.      <suffix>
                 *   Format 2:        LastName;FirstName  MI. ,    <suffix>
                 *
                 *
                 *            Options are defined in XeEditNameOption.      There are 4 choices at this time:
                 *                XE_FIRST_NAME         0
                 *                XE_LAST_NAME          1
                 *                XE_SWITCH_NAMES       2
                 *                XE_COMMAS             3
                 *
                 */
        public enum XeEditNameOption
        {
            XE_FIRST_NAME = 0, // Returns FIRST AND LAST (w/in 1099)
            XE_LAST_NAME = 1, // Returns LAST ONLY      (w/in 1099)
            XE_SWITCH_NAMES = 2, // Returns LI-LO          (w/in NL verif label)
            XE_COMMAS = 3, // Returns FIRST,LAST     (ACT)
        };

        public static string XeEditName(string name, XeEditNameOption xn_option)
        {
            int length = 0;
            int firstsemicol = 0;
            int secondsemicol = 0;
            int i = 0;
            string tempname;
            string semicolname;

            /* Don't forget to 'trim(off)' all blanks around name!!!
             */
            string retstr = name;
            retstr = retstr.Trim();

            /* Assumptions are:      Name is of the form
             *      LastName;FirstName;middlename;<suffix>      or
             *      LastName;FirstName;middleletter.            or
             *      LastName;FirstName middlename;<suffix>      or
             *      LastName;FirstName;                         or
             *      LastName;FirstName middlename               or
             *      LastName;FirstName middleletter.            or
             *      LastName;                           or
             *      LastName                            or
             *      LastName;FirstName                          or
             *      LastName;FirstName middlename               or
             *      LastName;FirstName;middleletter.            or
             *      LastName;;middleletter.,<suffix             or
             *      LastName FirstName                          or
             *      LastName FirstName middlename               or
             *      LastName FirstName middleletter');' >
             *      LastName FirstName; middleletter.           or
             *      LastName FirstName ; middleletter.          or
             *      Lastname FirstName                          or
             *
             *      Protect program from invalid inputs (basically, no semi-colons in the name!!
             *      protect programs that call this one that they will get SOMETHING back. We are
             *      more interested in getting data back than bailing out in the case of bad input.
             *      Return the name (trimmed of course) and allow the program to try to write this
             *      name to the input box or database.  The database will handle the error if the
             *      name is too long or whatever.
             */
            length = retstr.Length;
            firstsemicol = retstr.IndexOf(';');
            // A name with no semicolon, or ending in its only one, yields empty for first or last
            // name and the trimmed input otherwise.
            if (firstsemicol == -1 || firstsemicol == (length - 1))
            {
                /*
                 *      1.       There are no semi-colons in the name.
                 *      2.       There are , but there is nothing after SEMI-COLON
                 *      These are Ill-formed, if callers ask for first and no name exits:
                 */
                if (xn_option == XeEditNameOption.XE_FIRST_NAME || xn_option == XeEditNameOption.XE_LAST_NAME)
                    retstr = string.Empty;
            }
            else
            {
                /* Two basic algorithms:
                 *   1. Return Last name only in string
                 *   2. Do either first OR last, but remove ANYTHING before first letter.
                 */
                if (xn_option == XeEditNameOption.XE_LAST_NAME)
                {
                    retstr = retstr.Substring(0, firstsemicol);
                }
                else if (xn_option == XeEditNameOption.XE_COMMAS)
                {
                    retstr = retstr.Replace(';', ',');
                }
                else
                {
                    // When no second semicolon follows, IndexOf gives -1 and this equals
                    // firstsemicol; the next check then uses the end of the string.
                    secondsemicol = firstsemicol + retstr.Substring(firstsemicol + 1).IndexOf(';') + 1;

                    if (secondsemicol == firstsemicol)
                        secondsemicol = retstr.Length;

                    if (xn_option == XeEditNameOption.XE_FIRST_NAME)
                    {
                        retstr = retstr.Substring(0, secondsemicol);
                        retstr = retstr.Remove(0, firstsemicol + 1);
                        retstr = retstr.Trim();

                        /*
                         *    Need to trim trailing periods off for our Federal government reporting.
                         */
                        i = retstr.IndexOf('.') - 2;

                        if (i > 0)
                        {
                            while (i > 0 && retstr[i] == ' ')
                                i--;

                            retstr = retstr.Substring(0, i + 1);
                        }
                    }
                    else
                    {
                        semicolname = retstr;
                        tempname = retstr;

                        semicolname = semicolname.Substring(0, secondsemicol);
                        semicolname = semicolname.Remove(0, firstsemicol + 1);
                        semicolname = semicolname.Trim();
                        semicolname += " ";

                        length = semicolname.Length;
                        semicolname += tempname;
                        // Keeps the first name plus a space followed by the last name:
                        // "Doe;John;Jr" gives "John Doe Jr".
                        semicolname = semicolname.Substring(0, length + firstsemicol);

                        if (secondsemicol < tempname.Length)
                        {
                            tempname = tempname.Remove(0, secondsemicol + 1);
                            tempname = tempname.Trim();
                            if (tempname.Length > 0)
                                semicolname = semicolname + " " + tempname;
                        }

                        retstr = semicolname;
                    }
                }
            }
            return retstr;
        }

        #endregion Utility Functions

        #region WaitCursor Class

        /// <summary>
        /// This class will replace the Cursor.Current with the hourglass and it will automatically
        /// change back to the previous cursor as soon as it's destroyed.
        /// 
        /// For Example:
        /// void Foo()
        /// {
        ///     WaitCursor myWaitCursor = new WaitCursor();
        ///     //..some code here
        ///     myWaitCursor = null;
        /// }
        /// </summary>
        public class WaitCursor
        {
            public WaitCursor()
            {
                Cursor.Current = Cursors.WaitCursor;
            }

            /// <summary>
            /// The cursor is reset only when the finalizer runs, so the arrow comes back when the
            /// GC collects the object, not when it is set to null.
            /// </summary>
            ~WaitCursor()
            {
                Cursor.Current = Cursors.Arrow;
            }
        }

        #endregion WaitCursor Class
    }
}
