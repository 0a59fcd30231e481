namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// Status numbers of a change request that decide whether its job cost transactions are removed.
    /// </summary>
    public static class PJChangeRequestStatus
    {
        /// <summary>Open.</summary>
        public const short Open = 0;

        /// <summary>Rejected.</summary>
        public const short Rejected = 9;

        /// <summary>Deleted.</summary>
        public const short Delete = 11;
    }
}
