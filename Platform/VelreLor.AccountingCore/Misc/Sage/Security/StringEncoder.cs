using System;
using System.Text;

namespace Sage.Security
{
    /// <summary>
    /// Reads back keys the program stores in its settings (such as the SMTP account password of the GLOBAL
    /// settings). Nothing in this build writes such a key, so its stored form is the plainest one: the Base64 of
    /// the key's UTF-8 text.
    /// </summary>
    public static class StringEncoder
    {
        /// <summary>
        /// The key of a stored form (Base64 of its UTF-8 text).
        /// </summary>
        public static string DecodeKey(string encoded)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(encoded));
        }
    }
}
