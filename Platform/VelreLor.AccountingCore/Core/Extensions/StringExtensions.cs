using System.Text;

namespace VelreLor.AccountingCore.Extensions
{
    /// <summary>
    /// Extensions of strings.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Puts a space before each capital that starts a new word: "CostCode" becomes "Cost Code".
        /// </summary>
        public static string CamelCaseToSeparated(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            var result = new StringBuilder(text.Length + 8);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                bool newWord = i > 0 && char.IsUpper(c)
                    && (char.IsLower(text[i - 1]) || (i + 1 < text.Length && char.IsLower(text[i + 1]) && char.IsUpper(text[i - 1])));
                if (newWord)
                {
                    result.Append(' ');
                }
                result.Append(c);
            }
            return result.ToString();
        }
    }
}
