using Unity;

namespace VelreLor.AccountingServices.GL
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using AcctgInfrastructure.Constants;
    using Interfaces;
    using Interfaces.Service.Common;
    using Interfaces.Service.GL;
    using AccountingCore.Entities;
    using Formatting;
    using System.Data;
    using AccountingCore.Interfaces;
    using AccountingCore.Interfaces.Repository_Interfaces;

    /// <summary>
    /// Defines the <see cref="GLService" />
    /// </summary>
    public class GLService : IGLService
    {
        #region Fields
        private readonly IPervasiveConnect _connect;

        private readonly IFormattingService _formattingService;

        private readonly IFormattingThreadSafeService _formattingThreadSafeService;

        private readonly object formattingServiceLockObject = new object();

        /// <summary>
        /// The GL Fiscal Controls repository.
        /// </summary>
        private readonly IGLMFiscalControlsRepository _glFiscalControlsRepository;
        private readonly IGLMLedgerSettingsRepository _glLedgerSettingsRepository;
        private readonly IGLPrefixRepository _glPrefixABCRepository;
        private readonly IGLPrefixRepository _glPrefixABRepository;
        private readonly IGLPrefixRepository _glPrefixARepository;
        private readonly IGLMAccountRepository _accountRepository;
        private readonly IGLSectionLengths _sectionLengths;

        private IGLBaseAccountService _baseAccountService;
        private GLMFiscalControls _glFiscalControls;

        private int _highestPrefix = -1;

        private bool? _usingPrefix;
        #endregion

        #region Constructor
        public GLService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            _connect = container.Resolve<IPervasiveConnect>();
            _glFiscalControlsRepository = container.Resolve<IGLMFiscalControlsRepository>();
            _glLedgerSettingsRepository = container.Resolve<IGLMLedgerSettingsRepository>();
            _formattingService = container.Resolve<IFormattingService>();
            _formattingThreadSafeService = container.Resolve<IFormattingThreadSafeService>();
            _sectionLengths = container.Resolve<IGLSectionLengths>();
            _glPrefixARepository = container.Resolve<IGLPrefixRepository>("PA");
            _glPrefixABRepository = container.Resolve<IGLPrefixRepository>("PB");
            _glPrefixABCRepository = container.Resolve<IGLPrefixRepository>("PC");
            _accountRepository = container.Resolve<IGLMAccountRepository>();
            _baseAccountService = container.Resolve<IGLBaseAccountService>();
        }
        #endregion

        #region Public Properties

        public short ActivitySummarizationType
        {
            get
            {
                GLMLedgerSettings ledgerSettings = GLLedgerSettings;
                if (ledgerSettings != null)
                {
                    return ledgerSettings.Activity_Summarization;
                }

                // Fallback of 1 when no ledger settings record is returned.
                return 1;
            }
        }

        /// <summary>
        /// Gets the GL fiscal controls setting.
        /// </summary>
        /// <value>
        /// The GL fiscal controls.
        /// </value>
        public GLMFiscalControls GLFiscalControls
        {
            get
            {

                // Cached after the first read. When the MASTER.GLM file number is 0 a default
                // GLMFiscalControls is used instead of reading the repository.
                if (_glFiscalControls == null)
                {
                    if (_connect.GetFileNum("MASTER.GLM", 0) == 0)
                    {
                        _glFiscalControls = new GLMFiscalControls();
                    }
                    else
                    {
                        _glFiscalControls = _glFiscalControlsRepository.Get();
                    }
                }

                return _glFiscalControls;
            }
        }


        /// <summary>
        /// Gets the GLMLedgerSettings
        /// </summary>
        public GLMLedgerSettings GLLedgerSettings
        {
            get
            {
                // Not cached: every read goes to the repository.
                return _glLedgerSettingsRepository.Get();
            }
        }
        /// <summary>
        /// Gets the HighestPrefix
        /// </summary>
        public int HighestPrefix
        {
            get
            {
                // -1 marks "not yet computed"; after the first read the value is cached for the
                // life of this instance, so section length changes are not picked up later.
                if (_highestPrefix < 0)
                {
                    lock (formattingServiceLockObject)
                    {
                        // Checks from the deepest level down, so the result is the highest prefix
                        // section with a non-zero length: 3, 2, 1, or 0 when no prefix section is
                        // configured.
                        _highestPrefix = PrefixSectionExists(3)
                                            ? 3
                                            : PrefixSectionExists(2)
                                                ? 2
                                                : PrefixSectionExists(1)
                                                    ? 1
                                                    : 0;
                    }

                }

                return _highestPrefix;
            }
        }

        /// <summary>
        /// Gets the UsingPrefix
        /// </summary>
        public bool UsingPrefix
        {
            get
            {
                if (!_usingPrefix.HasValue)
                {
                    // Cached once per instance, following HighestPrefix; true only when at least
                    // one prefix section is in use.
                    _usingPrefix = HighestPrefix > 0;
                }

                return _usingPrefix.Value;
            }
        }

        private IGLSectionLengths GLSectionLengths
        {
            get { return _sectionLengths; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets all GL Prefixes for the highest prefix setting
        /// </summary>
        public async Task<IEnumerable<Tuple<string, string>>> GetAllGLFullPrefixListAsync()
        {
            return await Task.Run(() => GetAllGLFullPrefixList());
        }

        /// <summary>
        /// Gets the Unformatted Base String from the Full Formatted Account String
        /// </summary>
        /// <param name="fullFormatedAccount">account key to unformat then parse into account
        /// base</param>
        /// <returns>string</returns>
        public string GetFullUnformattedBaseStringFromAccount(string fullFormatedAccount)
        {
            string unformatedAccount = GetUnformattedAccountKey(fullFormatedAccount);
            // Everything to the right of the prefix is the base plus suffix, so the last
            // BaseAndSuffixSectionLength characters are taken; e.g. an 11-character key with
            // base+suffix length 7 yields characters 4 to 10. Throws if the unformatted key is
            // shorter than that length, including the empty string produced when unformatting
            // returns null.
            return unformatedAccount.Substring(unformatedAccount.Length -
                                               GLSectionLengths.BaseAndSuffixSectionLength);
        }

        /// <summary>
        /// Gets the Full Unformatted Prefix String from Account key
        /// </summary>
        /// <param name="fullAccount">account key to unformat then parse into account
        /// prefixes</param>
        /// <returns>string</returns>
        public string GetFullUnformattedPrefixStringFromAccount(string fullAccount)
        {
            string unformatedAccount = GetUnformattedAccountKey(fullAccount);

            // Complement of the base split: the leading characters before the base and suffix, so
            // prefix + base string reassembles the unformatted key.
            return unformatedAccount.Substring(0, unformatedAccount.Length -
                                                  GLSectionLengths.BaseAndSuffixSectionLength);
        }

        /// <summary>
        /// Gets the GL Full Prefix
        /// </summary>
        public async Task<string> GetGLFullPrefixDescriptionAsync()
        {
            return await Task.Run(() => GetGLFullPrefixDescription());
        }

        /// <summary>
        /// Strips the Prefix AB value from a Full Unformatted Prefix string
        /// </summary>
        /// <param name="fullUnformatedPrefix">Full Unformatted Prefix string to strip the prefix
        /// from</param>
        /// <returns>string</returns>
        public string GetPrefixABString(string fullUnformatedPrefix)
        {
            return GetPrefixString(fullUnformatedPrefix, 9);
        }

        /// <summary>
        /// Strips the Prefix A value from a Full Unformatted Prefix string
        /// </summary>
        /// <param name="fullUnformatedPrefix">Full Unformatted Prefix string to strip the prefix
        /// from</param>
        /// <returns>string</returns>
        public string GetPrefixAString(string fullUnformatedPrefix)
        {
            return GetPrefixString(fullUnformatedPrefix, 1);
        }

        /// <summary>
        /// Gets the prefix fiscal entity level
        /// </summary>
        /// <param name="fullPrefixUnformattedKey">Full Unformatted prefix key</param>
        /// <param name="sectionCode">Master constant section code</param>
        public GLFiscalEntityLevelDataFolderOrSpecificPrefix GetPrefixFiscalEntityLevel(
            string fullPrefixUnformattedKey, int sectionCode)
        {
            // Only section code 1 (prefix A) is looked up; every other code returns Undefined. A
            // missing prefix A record also returns Undefined.
            if (sectionCode == 1)
            {
                string formattedPrefix = GetPrefixAString(fullPrefixUnformattedKey);
                var result = _glPrefixARepository.Get(formattedPrefix);
                if (result != null)
                {
                    return (GLFiscalEntityLevelDataFolderOrSpecificPrefix)result.FiscalEntityLevel;
                }
            }

            return GLFiscalEntityLevelDataFolderOrSpecificPrefix.Undefined;
        }

        /// <summary>
        /// Current limit to how many prefix levels can be searched is 3
        /// </summary>
        /// <returns>if true the formattedPrefixKey given exists</returns>
        public async Task<bool> GLAccountExists(string formattedPrefixKey,
                       AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum prefixType)
        {
            if (string.IsNullOrEmpty(formattedPrefixKey))
            {
                return false;
            }

            IEnumerable<GLMAccount> accounts = await Task.Run(() => _accountRepository.GetAll()); 

          
            foreach (GLMAccount account in accounts)
            {
                string unformatedAccount = account.PrimaryKey;
                // Compares the leading characters of each stored key with the given key; Substring
                // throws if a stored key is shorter than formattedPrefixKey.
                string subKey = unformatedAccount.Substring(0, formattedPrefixKey.Length);

                if (formattedPrefixKey.Equals(subKey))
                {
                    // For type A a leading-character match is not enough: the account's prefix A
                    // section must equal the key exactly, so matching a longer prefix by its start
                    // is skipped.
                    if (prefixType == AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum.A)
                    {
                        if (!formattedPrefixKey.Equals(GetPrefixAString(
                                    GetFullUnformattedPrefixStringFromAccount(unformatedAccount))))
                        {
                            continue;
                        }
                        return true;
                    }
                    // For any type other than A the first leading-character match counts as found.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Current limit to how many prefix levels can be searched is 3
        /// </summary>
        /// <returns>if true the formattedPrefixKey given exists</returns>
        public async Task<bool> GLPrefixExists(string formattedPrefixKey,
            AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum prefixType)
        {
            if (string.IsNullOrEmpty(formattedPrefixKey))
            {
                return false;
            }

            IEnumerable<GLPrefixList> prefixes;
            switch(prefixType)
            {
                case AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum.A:
                    // Type A is checked against the AB prefix list and confirmed below by
                    // extracting the A part from each entry; C and other types fall to the default
                    // and return false.
                    prefixes = await Task.Run(() => _glPrefixABRepository.GetAllList());
                    break;
                case AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum.ABC:
                    prefixes = await Task.Run(() => _glPrefixABCRepository.GetAllList());
                    break;
                default:
                    return false;
            }

            foreach (GLPrefixList prefix in prefixes)
            {
                string unformatedPrefix = prefix.PrimaryKey;
                // Throws if a stored prefix key is shorter than formattedPrefixKey.
                string subKey = unformatedPrefix.Substring(0, formattedPrefixKey.Length);

                if (formattedPrefixKey.Equals(subKey))
                {
                    if (prefixType == AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum.A)
                    {
                        // The stored ABC-shaped key is converted with UnformatPrefixString before
                        // its A section is compared exactly.
                        if (!formattedPrefixKey.Equals(GetPrefixAString(
                                    UnformatPrefixString(unformatedPrefix, AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum.ABC))))
                        {
                            continue;
                        }
                        return true;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines if the account is considered a non-balance sheet account
        /// </summary>
        /// <param name="type">Account type.</param>
        /// <returns>True if account type is non-balance</returns>
        public bool IsNonBalanceSheet(short type)
        {
            // Type 6 and anything outside 0–12 are not handled and end in
            // ArgumentOutOfRangeException.
            switch (type)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    return false;

                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                    return true;
            }

            throw new ArgumentOutOfRangeException("type");
        }

        /// <summary>
        /// Validates the account has i fiscal structure by breaking it up into current limit of
        /// three prefixes and base sections then checking to see if there is an account for each
        /// level by using Account Service Prefix and Base Service Exist methods.
        /// </summary>
        /// <param name="key">Account Key to validate</param>
        /// <returns>Empty string if account fiscal structure exists, in the event that a prefix or
        /// base is missing will return the name of the missing section in the ledger.</returns>
        public string ValidateAccountSectionsExist(string key)
        {
            //NOTE: Validating not every possibly case but cases where a file structure area is missing or a
            //prefix or base is missing
            string formattedAccount = GetFormattedAccountKey(key);
            // Without prefixes no section is checked and the account is reported as valid.
            if (UsingPrefix)
            {
                int failedSectionNum;
                if (!ValidatePrefixSections(formattedAccount, out failedSectionNum))
                {
                    // The returned text is the ledger's name for the failed section, or empty if
                    // it cannot be read, so an empty result does not always mean success.
                    return GetSectionName(failedSectionNum);
                }

                if (!ValidateBaseExists(formattedAccount))
                {
                    // Section code 4 is used as the base section when asking for its name.
                    return GetSectionName(4);
                }
            }
            return string.Empty;
        }
        #endregion

        #region Private Methods
        private IEnumerable<Tuple<string, string>> GetAllGLFullPrefixList()
        {
            // Only the list for the highest configured level is returned; with no prefixes an
            // empty list is returned, not null.
            switch (HighestPrefix)
            {

                case 1:
                    return
                        _glPrefixARepository.GetAllList()
                            .Select(i => new Tuple<string, string>(i.PrimaryKey, i.Description));

                case 2:
                    return
                        _glPrefixABRepository.GetAllList()
                            .Select(i => new Tuple<string, string>(i.PrimaryKey, i.Description));

                case 3:
                    return
                        _glPrefixABCRepository.GetAllList()
                            .Select(i => new Tuple<string, string>(i.PrimaryKey, i.Description));
                default:
                    return new List<Tuple<string, string>>();
            }
        }

        private string GetGLFullPrefixDescription()
        {
            if (!UsingPrefix)
            {
                // Fixed label used when no prefix section is configured.
                return "Prefix";
            }

            return _formattingThreadSafeService.GetSectionDescription(9,
                HighestPrefix);
        }

        /// <summary>
        /// Gets the Prefix string from full prefix
        /// </summary>
        /// <param name="fullUnformatedPrefix">prefix to get the prefix from</param>
        /// <param name="highestSectionToInclude">the highest prefix that will be included in the returned string</param>
        private string GetPrefixString(string fullUnformatedPrefix, int highestSectionToInclude)
        {
            // An empty string is rejected the same way as null, with ArgumentNullException.
            if (string.IsNullOrEmpty(fullUnformatedPrefix))
            {
                throw new ArgumentNullException(nameof(fullUnformatedPrefix));
            }
            int startingIndex = 0;
            int endingIndex = fullUnformatedPrefix.Length;
            // Codes not listed leave the indexes at 0 and full length, so the whole input is
            // returned.
            switch (highestSectionToInclude)
            {
                case 1:
                    // Code 1 keeps only the A section by trimming the B and C lengths off the end,
                    // e.g. a 6-character prefix with B+C length 4 yields the first 2 characters.
                    endingIndex = endingIndex - GLSectionLengths.PrefixBCSectionLength;
                    break;
                case 9:
                    // Code 9 means prefixes A and B together, so only the C section length is
                    // trimmed from the end.
                    endingIndex = endingIndex - GLSectionLengths.PrefixCSectionLength;
                    break;
                case 2:
                    endingIndex = endingIndex - GLSectionLengths.PrefixCSectionLength;
                    startingIndex = endingIndex - GLSectionLengths.PrefixBSectionLength;
                    break;
                case 11:
                    startingIndex = endingIndex - GLSectionLengths.PrefixBCSectionLength;
                    break;
                case 3:
                    startingIndex = endingIndex - GLSectionLengths.PrefixCSectionLength;
                    break;
            }

            // Bounds check is on endingIndex only; Substring(start, length) takes its second
            // argument as a length, so for codes 2, 11 and 3 the span runs from startingIndex for
            // endingIndex characters rather than ending at endingIndex.
            return endingIndex <= fullUnformatedPrefix.Length
                         ? fullUnformatedPrefix.Substring(startingIndex, endingIndex)
                         : string.Empty;
        }

        /// <summary>
        /// Gets the name of the section based on section code.
        /// </summary>
        /// <param name="sectionCode">The section code.</param>
        /// <returns>Returns the section name or empty string if not available based on section code.</returns>
        private string GetSectionName(int sectionCode)
        {
            // Shares the lock with the other calls to _formattingService, which is used from
            // Task.Run paths and so is serialized here.
            lock (formattingServiceLockObject)
            {
                DataTable table = null;

                try
                {
                    table = _formattingService.GetSectionsForFieldCode(9, sectionCode);
                    // Name is read from the third column of the first row; an empty table throws
                    // and is turned into an empty string by the catch.
                    return table == null ? string.Empty : table.Rows[0][2].ToString();
                }
                catch (Exception)
                {
                    return string.Empty;
                }
                finally
                {
                    if (table != null)
                    {
                        table.Dispose();
                    }
                }
            }
        }

        private string GetUnformattedAccountKey(string formattedKey)
        {
            lock (formattingServiceLockObject)
            {
                // A null result from the formatter is replaced with an empty string so callers can
                // call Substring and Length without a null check.
                return _formattingService.UnformatText("GLM_MASTER_ACCOUNT",
                                           "AACCT",
                                           formattedKey) ?? string.Empty;
            }
        }

        private bool PrefixExists(string prefixKey, int prefixSectionCode)
        {
            // Each level has its own repository, resolved under the names PA, PB and PC; a null
            // result from Get means the prefix is absent.
            switch (prefixSectionCode)
            {
                case 1:
                    return _glPrefixARepository.Get(prefixKey) != null;

                case 2:
                    return _glPrefixABRepository.Get(prefixKey) != null;

                case 3:
                    return _glPrefixABCRepository.Get(prefixKey) != null;

                default:
                    return false;
            }
        }

        private bool PrefixSectionExists(int sectionCode)
        {
            switch (sectionCode)
            {
                case 1:
                    return GLSectionLengths.PrefixASectionLength > 0;

                case 2:
                // Codes 9 and 10/11 are combined section codes and are answered by the length of
                // their lowest-level section.
                case 9:
                    return GLSectionLengths.PrefixBSectionLength > 0;

                case 3:
                case 10:
                case 11:
                    return GLSectionLengths.PrefixCSectionLength > 0;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Removes dashes between prefixes
        /// </summary>
        /// <param name="formattedPrefixKey">The formatted prefix.</param>
        /// <param name="glPrefixType">The option whether it is a prefix A or prefix BC.</param>
        private string UnformatPrefixString(
            string formattedPrefixKey, AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum glPrefixType)
        {
            int startingIndex;
            switch(glPrefixType)
            {
                case AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum.A:
                    return formattedPrefixKey;

                case AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum.ABC:
                    startingIndex = formattedPrefixKey.Length - GLSectionLengths.PrefixBSectionLength;
                    // Drops the single character just before the B section, joining A and B; e.g.
                    // "10-20" with B length 2 becomes "1020". Assumes exactly one separator
                    // character.
                    return formattedPrefixKey.Substring(0, startingIndex - 1) + formattedPrefixKey.Substring(startingIndex);

                case AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum.C:
                    startingIndex = formattedPrefixKey.Length - GLSectionLengths.PrefixBCSectionLength;
                    
                    var bcKey = formattedPrefixKey.Substring(startingIndex);

                    var cStartIndex = formattedPrefixKey.Length - GLSectionLengths.PrefixCSectionLength;

                    // cStartIndex is measured on the whole key but applied to the shorter bcKey,
                    // so the offsets only line up in specific length combinations.
                    return formattedPrefixKey.Substring(0, startingIndex - 1) + bcKey.Substring(0, cStartIndex - 1) + bcKey.Substring(cStartIndex);

                default:
                    return formattedPrefixKey;
            }
        }

        private bool ValidateBaseExists(string formattedKey)
        {
            string baseKey = GetFullUnformattedBaseStringFromAccount(formattedKey);
            return _baseAccountService.Exists(baseKey);
        }

        /// <summary>
        /// Validates the prefix sections of a formatted key exist starting with the highest
        /// prefix.
        /// </summary>
        /// <param name="formattedKey">Formatted Account Key</param>
        /// <param name="failedSectionNum">Output the section number that failed.</param>
        /// <returns>Returns true if all prefix sections validate.</returns>
        private bool ValidatePrefixSections(string formattedKey, out int failedSectionNum)
        {
            // The key passed in is already formatted; it is unformatted here before splitting off
            // the prefix.
            string unformattedPrefixKey = GetFullUnformattedPrefixStringFromAccount(formattedKey);
            failedSectionNum = -1;
            string prefixKey;
            switch (HighestPrefix)
            {
                case 1:
                    prefixKey = GetPrefixAString(unformattedPrefixKey);
                    break;

                case 2:
                    prefixKey = GetPrefixABString(unformattedPrefixKey);
                    break;

                case 3:
                    // With three levels the whole prefix string is the ABC key.
                    prefixKey = unformattedPrefixKey;
                    break;

                default:
                    // Leaves failedSectionNum at -1 when the highest prefix is not 1 to 3.
                    return false;
            }

            // Only the highest-level prefix is checked; lower levels are not validated separately,
            // so a failure is always reported against HighestPrefix.
            failedSectionNum = HighestPrefix;
            return PrefixExists(prefixKey, HighestPrefix);
        }
        #endregion

        private string GetFormattedAccountKey(string unformattedKey)
        {
            lock (formattingServiceLockObject)
            {
                // Null from the formatter becomes an empty string, mirroring
                // GetUnformattedAccountKey.
                return _formattingService.FormatText("GLM_MASTER_ACCOUNT",
                    "AACCT",
                    unformattedKey) ?? string.Empty;
            }
        }

    }
}
