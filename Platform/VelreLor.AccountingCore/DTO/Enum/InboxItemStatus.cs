namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The inbox item status values.
    /// </summary>
    public enum InboxItemStatus
    {
        /// <summary>
        /// The in progress value.
        /// </summary>
        InProgress,
        /// <summary>
        /// The start requested value.
        /// </summary>
        StartRequested,
        /// <summary>
        /// The submitted value.
        /// </summary>
        Submitted
    }
}
