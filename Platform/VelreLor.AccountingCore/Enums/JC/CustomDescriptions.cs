namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// Numbers of the job cost custom descriptions the services format with.
    /// </summary>
    public static class CustomDescriptions
    {
        /// <summary>The custom description (and format) number of the cost code.</summary>
        public const int CostCodeFormat = 18;

        /// <summary>
        /// Which of the format strings of a custom description is meant.
        /// </summary>
        public enum CustomDescFormatNumber
        {
            /// <summary>The base format.</summary>
            Base = 0,
        }
    }
}
