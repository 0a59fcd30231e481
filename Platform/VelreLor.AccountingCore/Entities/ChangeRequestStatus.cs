namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The status numbers of a change request (and of its estimate), as stored in the change request file.
    /// </summary>
    public static class ChangeRequestStatus
    {
        /// <summary>Not issued.</summary>
        public const short NotIssued = 0;

        /// <summary>Submitted.</summary>
        public const short Submitted = 1;

        /// <summary>Reviewed.</summary>
        public const short Reviewed = 2;

        /// <summary>Priced.</summary>
        public const short Priced = 3;

        /// <summary>Estimating.</summary>
        public const short Estimating = 4;

        /// <summary>Estimated.</summary>
        public const short Estimated = 5;

        /// <summary>Approved.</summary>
        public const short Approved = 6;

        /// <summary>Approved, not released to accounting.</summary>
        public const short ApprovedNotReleased = 7;

        /// <summary>Approved and released to accounting.</summary>
        public const short ApprovedReleased = 8;

        /// <summary>Denied.</summary>
        public const short Denied = 9;

        /// <summary>Voided.</summary>
        public const short Voided = 10;
    }
}
