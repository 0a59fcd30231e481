namespace VelreLor.AccountingServices.Interfaces.Service.GL
{
    /// <summary>
    /// An interface to retrieve the segment section lengths
    /// </summary>
    public interface IGLSectionLengths
    {
        /// <summary>
        /// Gets the account segment section length.
        /// </summary>
        int AccountSectionLength { get; }

        /// <summary>
        /// Gets the base account segment section length.
        /// </summary>
        /// <value>
        /// The base account segment section length.
        /// </value>
        int BaseAndSuffixSectionLength { get; }

        /// <summary>
        /// Gets the base part of the account segment section length.
        /// </summary>
        int BaseSectionLength { get; }

        /// <summary>
        /// Gets the combined prefix segment section length.
        /// </summary>
        int FullPrefixSectionLength { get; }

        /// <summary>
        /// Gets the combined ABC prefix segment section length.
        /// </summary>
        int PrefixABCSectionLength { get; }

        /// <summary>
        /// Gets the combined AB prefix segment section length.
        /// </summary>
        int PrefixABSectionLength { get; }

        /// <summary>
        /// Gets the 'A' prefix segment section length.
        /// </summary>
        /// <value>
        /// The prefix segment section length.
        /// </value>
        int PrefixASectionLength { get; }

        /// <summary>
        /// Gets the combined BC prefix segment section length.
        /// </summary>
        /// <value>
        /// The bc prefix segment section length.
        /// </value>
        int PrefixBCSectionLength { get; }

        /// <summary>
        /// Gets the 'B' prefix segment section length.
        /// </summary>
        int PrefixBSectionLength { get; }

        /// <summary>
        /// Gets the 'C' part of the delimited section length.
        /// </summary>
        int PrefixCSectionLength { get; }

        /// <summary>
        /// Gets the suffix part of the account segment section length.
        /// </summary>
        int SuffixSectionLength { get; }
    }
}
