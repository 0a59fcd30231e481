using System;

namespace Sage.Security
{
    /// <summary>
    /// Stands in for the product's key encoder. Stored keys are not decoded in this build: the
    /// decoding is the product's own and is not reproduced here.
    /// </summary>
    public static class StringEncoder
    {
        /// <summary>
        /// Would decode a stored key; always refuses.
        /// </summary>
        public static string DecodeKey(string encoded)
        {
            throw new NotSupportedException("Stored keys cannot be decoded in this build.");
        }
    }
}
