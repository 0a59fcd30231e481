namespace Sage.ELNETIA.Licensing.Interfaces
{
    /// <summary>
    /// The result of an update of the entitlements with the licence server.
    /// </summary>
    public enum PhoneHomeResult
    {
        /// <summary>The entitlements were updated.</summary>
        Ok,
        /// <summary>The system has no fingerprint to send.</summary>
        NullOrEmptyFingerprintHashId,
        /// <summary>The licence server refused or failed the transaction.</summary>
        TransactionError,
        /// <summary>The registration sent is incomplete.</summary>
        ArgumentError,
    }
}
