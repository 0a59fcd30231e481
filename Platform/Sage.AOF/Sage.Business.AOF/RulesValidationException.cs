using System;

namespace Sage.Business.AOF
{
    /// <summary>
    /// Thrown by an entity rule when the data breaks it.
    /// </summary>
    [Serializable]
    public class RulesValidationException : Exception
    {
        /// <summary>Creates the exception.</summary>
        public RulesValidationException(string message)
            : base(message)
        {
        }
    }
}
