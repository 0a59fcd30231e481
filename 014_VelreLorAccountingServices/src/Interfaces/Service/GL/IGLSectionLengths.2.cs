namespace VelreLor.AccountingServices.Interfaces.Service.GL
{
    /// <summary>
    /// Character lengths of each GL account section; the combined names cover runs of adjacent
    /// sections.
    /// </summary>
    public interface IGLSectionLengths
    {
        int AccountSectionLength { get; }

        int BaseAndSuffixSectionLength { get; }

        int BaseSectionLength { get; }

        int FullPrefixSectionLength { get; }

        int PrefixABCSectionLength { get; }

        int PrefixABSectionLength { get; }

        int PrefixASectionLength { get; }

        int PrefixBCSectionLength { get; }

        int PrefixBSectionLength { get; }

        int PrefixCSectionLength { get; }

        int SuffixSectionLength { get; }
    }
}
