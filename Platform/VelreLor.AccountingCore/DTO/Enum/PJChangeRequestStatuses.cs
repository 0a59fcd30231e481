namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The PJ change request statuses values.
    /// </summary>
    public enum PJChangeRequestStatuses
    {
        /// <summary>
        /// The pending value.
        /// </summary>
        Pending
    }
}
