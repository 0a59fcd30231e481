namespace VelreLor.AcctgInfrastructure.Constants
{
    /// <summary>
    /// Codes of the general ledger master file.
    /// </summary>
    public static class GLMasterConstants
    {
        /// <summary>
        /// Which account prefix sections a prefix covers.
        /// </summary>
        public enum GLPrefixTypeEnum
        {
            /// <summary>Prefix A.</summary>
            A,
            /// <summary>Prefix B.</summary>
            B,
            /// <summary>Prefix C.</summary>
            C,
            /// <summary>Prefixes A, B and C together.</summary>
            ABC
        }
    }
}
