namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// The PJ change request detail type values.
    /// </summary>
    public enum PJChangeRequestDetailType
    {
        /// <summary>
        /// The existing detail line value.
        /// </summary>
        ExistingDetailLine
    }
}
