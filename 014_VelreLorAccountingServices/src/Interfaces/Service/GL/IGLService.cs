using VelreLor.AccountingCore.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.GL
{
    /// <summary>
    /// Which part of a GL account a key refers to.
    /// </summary>
    public enum GLAccountType
    {
        Full,
        PrefixA,
        PrefixAB,
        PrefixABC,
        Base
    }

    public interface IGLService : IService
    {
        /// <summary>
        /// FICL
        /// </summary>
        GLMFiscalControls GLFiscalControls { get; }

        /// <summary>
        /// LDGR
        /// </summary>
        GLMLedgerSettings GLLedgerSettings { get; }


        /// <summary>
        /// Kept only for compatibility; zero from HighestPrefix means the same as false.
        /// </summary>
        [Obsolete("Use HighestPrefix > 0 instead")]
        bool UsingPrefix { get; }

        /// <summary>
        /// This will return 0 if no prefix levels are in use.
        /// </summary>

        int HighestPrefix { get; }

        /// <summary>
        /// How GL account balances will be calculated
        /// </summary>
        short ActivitySummarizationType { get; }

        Task<IEnumerable<Tuple<string, string>>> GetAllGLFullPrefixListAsync();

        string GetFullUnformattedBaseStringFromAccount(string fullFormatedAccount);

        /// <summary>
        /// Returns full unformatted prefix key from an account 
        /// E.g., 1233445 would return 123
        /// E.g., 1233445-ABCDE would return 123
        /// </summary>
        string GetFullUnformattedPrefixStringFromAccount(string fullAccount);

        Task<string> GetGLFullPrefixDescriptionAsync();

        /// <summary>
        /// Returns full 6 length PrefixAB string from unformatted
        /// fullUnformatedPrefix string. IF A ONLY, drops to that level.
        /// </summary>
        string GetPrefixABString(string fullUnformatedPrefix);

        /// <summary>
        /// Returns full 3 length PrefixA string from unformatted
        /// fullUnformatedPrefix string.
        /// </summary>
        string GetPrefixAString(string fullUnformatedPrefix);

        /// <summary>
        /// sectionCode selects which prefix section is used.
        /// </summary>
        GLFiscalEntityLevelDataFolderOrSpecificPrefix GetPrefixFiscalEntityLevel(string fullPrefixUnformattedKey, int sectionCode);

        /// <summary>
        /// Both checks take a formatted key plus the prefix type, which tells them how to read that
        /// key.
        /// </summary>
        Task<bool> GLAccountExists(string formattedPrefixKey, AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum prefixType);

        Task<bool> GLPrefixExists(string formattedPrefixKey, AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum prefixType);

        /// <summary>
        /// type is the GL account type code.
        /// </summary>
        bool IsNonBalanceSheet(short type);

        /// <summary>
        /// Returns a string rather than throwing.
        /// </summary>
        string ValidateAccountSectionsExist(string key);
    }

    /// <summary>
    /// The data folder level is 1 here but 0 in the enum below, so do not cast between the two.
    /// </summary>
    public enum GLFiscalEntityLevelDataFolderOrPrefix
    {
        Undefined = -1, 
        DataFolderLevel = 1,
        PrefixLevel = 2
    }

    /// <summary>
    /// Values line up with prefix depth: A is 1, B is 2, C is 3, and 0 means the data folder.
    /// </summary>
    public enum GLFiscalEntityLevelDataFolderOrSpecificPrefix 
    {
        Undefined = -1,
        DataFolderLevel = 0, 
        PrefixALevel = 1,
        PrefixBLevel = 2,
        PrefixCLevel = 3
    }

    /// <summary>
    /// Same numbering as the specific prefix levels, but with no data folder value.
    /// </summary>
    public enum GLBalanceSheetLevel
    {
        Undefined = -1,
        PrefixA = 1, 
        PrefixB = 2, 
        PrefixC = 3,
    }


}
