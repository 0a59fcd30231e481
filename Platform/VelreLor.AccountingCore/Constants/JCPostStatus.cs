namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// The JC post status values.
    /// </summary>
    public enum JCPostStatus
    {
        /// <summary>
        /// The empty value.
        /// </summary>
        Empty,
        /// <summary>
        /// The success value.
        /// </summary>
        Success,
        /// <summary>
        /// The fail value.
        /// </summary>
        Fail,
        /// <summary>
        /// The invalid batch value.
        /// </summary>
        InvalidBatch,
        /// <summary>
        /// The no security value.
        /// </summary>
        NoSecurity,
        /// <summary>
        /// The not posted value.
        /// </summary>
        NotPosted,
        /// <summary>
        /// The succeed value.
        /// </summary>
        Succeed
    }
}
