using System;

namespace Sage.Business.AOF
{
    /// <summary>
    /// Thrown when an entity's data cannot be read.
    /// </summary>
    [Serializable]
    public class DataRetrievalException : Exception
    {
        /// <summary>Creates the exception.</summary>
        public DataRetrievalException(string message)
            : base(message)
        {
        }

        /// <summary>Creates the exception with its cause.</summary>
        public DataRetrievalException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
