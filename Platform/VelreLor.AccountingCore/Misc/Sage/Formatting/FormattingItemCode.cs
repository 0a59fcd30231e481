namespace Sage.Formatting
{
    /// <summary>
    /// Item codes of the formatted key fields.
    /// </summary>
    public enum FormattingItemCode
    {
        /// <summary>The general ledger account.</summary>
        G_L_ACCOUNT = 1
    }
}
