namespace Sage.Formatting
{
    /// <summary>
    /// Item codes of the formatted key fields.
    /// </summary>
    public enum FormattingItemCode
    {
        /// <summary>The general ledger account (field code 9, as the masks of GLM_MASTER_ACCOUNT.AACCT).</summary>
        G_L_ACCOUNT = 9
    }
}
