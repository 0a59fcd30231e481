namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// The outcome of posting a Job Cost batch.
    /// </summary>
    public enum JCPostStatus
    {
        /// <summary>Nothing was posted yet.</summary>
        Empty = 0,

        /// <summary>The batch was posted.</summary>
        Success = 1,

        /// <summary>The batch was posted (the name the batch service uses).</summary>
        Succeed = Success,

        /// <summary>The posting failed.</summary>
        Fail = 2,

        /// <summary>The batch is not valid for posting.</summary>
        InvalidBatch = 3,

        /// <summary>The user may not post Job Cost entries.</summary>
        NoSecurity = 4,

        /// <summary>There was nothing to post.</summary>
        NotPosted = 5
    }
}
