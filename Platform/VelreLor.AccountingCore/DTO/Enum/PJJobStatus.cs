namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The status a list of Project Management jobs is filtered by.
    /// </summary>
    public enum PJJobStatus
    {
        /// <summary>All jobs.</summary>
        All = 0,

        /// <summary>Active jobs.</summary>
        Active = 1,

        /// <summary>Inactive jobs.</summary>
        Inactive = 2,

        /// <summary>Closed jobs.</summary>
        Closed = 3
    }
}
