namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The statuses a change request list request may ask for, with the status numbers of
    /// <see cref="Enums.JC.PJChangeRequestStatus"/>.
    /// </summary>
    public enum PJChangeRequestStatus
    {
        /// <summary>Open.</summary>
        Open = Enums.JC.PJChangeRequestStatus.Open,

        /// <summary>Rejected.</summary>
        Rejected = Enums.JC.PJChangeRequestStatus.Rejected,

        /// <summary>Deleted.</summary>
        Delete = Enums.JC.PJChangeRequestStatus.Delete,
    }
}
