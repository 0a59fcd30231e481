using System.Globalization;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// One validation failure: the key of the item that failed and the text of the failure.
    /// </summary>
    public class ValidationMessage
    {
        /// <summary>Creates a message for the item <paramref name="key"/>.</summary>
        public ValidationMessage(string key, string message)
        {
            Key = key;
            Message = message;
        }

        /// <summary>Gets the key of the item that failed.</summary>
        public string Key { get; }

        /// <summary>Gets the text of the failure.</summary>
        public string Message { get; }

        /// <summary>Returns "key: message", or the message alone when there is no key.</summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(Key) ? Message : string.Format(CultureInfo.CurrentCulture, "{0}: {1}", Key, Message);
        }
    }
}
