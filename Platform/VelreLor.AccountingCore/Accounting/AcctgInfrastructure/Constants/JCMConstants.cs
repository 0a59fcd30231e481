namespace VelreLor.AcctgInfrastructure.Constants
{
    /// <summary>
    /// Codes of the job cost master file.
    /// </summary>
    public static class JCMConstants
    {
        /// <summary>
        /// How a job is billed.
        /// </summary>
        public enum eBillingMethod
        {
            /// <summary>Billed through contracts.</summary>
            BillingMethodContract = 0,
            /// <summary>Billed through quick billing.</summary>
            BillingMethodQuick = 1
        }
    }
}
