namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The AB contact type values.
    /// </summary>
    public enum ABContactType
    {
        /// <summary>
        /// The employee value.
        /// </summary>
        Employee,
        /// <summary>
        /// The sub contractor value.
        /// </summary>
        SubContractor
    }
}
