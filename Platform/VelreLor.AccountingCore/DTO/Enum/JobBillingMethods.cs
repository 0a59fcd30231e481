namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The job billing methods values.
    /// </summary>
    public enum JobBillingMethods
    {
        /// <summary>
        /// The cost plus value.
        /// </summary>
        CostPlus
    }
}
