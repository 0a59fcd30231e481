using Sage.Business.ELNETIA;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Puts the company's terms in place of the term codes ("[303]", "[16I]") of a text.
    /// </summary>
    public static class RepTermCodeWrapper
    {
        /// <summary>
        /// Returns the text with the term codes replaced by the terms of the logon session's company.
        /// </summary>
        public static string ReplaceCustomDescriptions(string text)
        {
            return new FormattingService().ReplaceDescriptions(text);
        }
    }
}
