using System;

namespace VelreLor.AccountingCore.SecurityHelpers
{
    /// <summary>
    /// Names the security task a user must be allowed before the marked service method runs; the
    /// host that calls the services enforces it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public sealed class SageRequiredPermissionAttribute : Attribute
    {
        /// <summary>The security task, e.g. "MP > Field Reports".</summary>
        public string Task { get; set; }
    }
}
