namespace Sage.ELNETIA.Licensing.Interfaces
{
    /// <summary>
    /// The result of a deauthorization of this licence server.
    /// </summary>
    public enum DeauthorizeLicenseServerResult
    {
        /// <summary>The server was deauthorized.</summary>
        Ok,
        /// <summary>The server was never activated.</summary>
        NotActivated,
        /// <summary>The licence server refused or failed the deauthorization.</summary>
        Failed,
    }
}
