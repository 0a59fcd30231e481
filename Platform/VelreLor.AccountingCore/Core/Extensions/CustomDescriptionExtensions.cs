using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;

namespace VelreLor.AccountingCore.Extensions
{
    /// <summary>
    /// Puts the company's custom descriptions in place of the description codes ("[20I]") of a text.
    /// </summary>
    public static class CustomDescriptionExtensions
    {
        /// <summary>
        /// Returns the text with its description codes replaced through the service.
        /// </summary>
        public static string ApplyCustomDescriptions(this string text, ICustomDescriptionService service)
        {
            return text == null ? null : service.GetCustomDescription(text);
        }

        /// <summary>
        /// Returns the text with its description codes replaced through the SQL service.
        /// </summary>
        public static string ApplyCustomDescriptions(this string text, ISQLCustomDescriptionService service)
        {
            return text == null ? null : service.GetCustomDescription(text);
        }
    }
}
