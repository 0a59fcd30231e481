namespace Sage.Business.ELNETIA.GeneralLedger
{
    /// <summary>
    /// Where the company's fiscal entities stand: the data folder itself, or the prefixes A, A-B or A-B-C of
    /// the accounts. The value is the number of prefix sections a fiscal entity takes.
    /// </summary>
    public enum FiscalEntityLevel
    {
        /// <summary>The data folder is the one fiscal entity.</summary>
        DataFolderLevel = 0,

        /// <summary>Each prefix A is a fiscal entity.</summary>
        PrefixALevel = 1,

        /// <summary>Each prefix A-B is a fiscal entity.</summary>
        PrefixBLevel = 2,

        /// <summary>Each prefix A-B-C is a fiscal entity.</summary>
        PrefixCLevel = 3,
    }
}
