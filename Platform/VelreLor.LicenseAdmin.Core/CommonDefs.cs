using System.Collections.Generic;
using Sage.ELNETIA.Licensing.Interfaces;

namespace VelreLor.LicenseAdmin.Core
{
    /// <summary>
    /// The licences the program knows: their descriptions, the ones mobile users take, and which needs which.
    /// </summary>
    public static class CommonDefs
    {
        /// <summary>
        /// The description of each licence id.
        /// </summary>
        public static IEnumerable<LicenseDescriptor> LicenseDescriptors { get; } = new[]
        {
            new LicenseDescriptor("GL", "General Ledger"),
            new LicenseDescriptor("AP", "Accounts Payable"),
            new LicenseDescriptor("AR", "Accounts Receivable"),
            new LicenseDescriptor("CM", "Cash Management"),
            new LicenseDescriptor("JC", "Job Cost"),
            new LicenseDescriptor("PJ", "Project Management"),
            new LicenseDescriptor("PR", "Payroll"),
        };

        /// <summary>
        /// The licences whose uses are assigned to mobile users.
        /// </summary>
        public static IEnumerable<string> MobileLicenseIds { get; } = new[] { "AR", "JC", "PJ" };

        /// <summary>
        /// Licence id (key) that needs another licence (value) with uses.
        /// </summary>
        public static IDictionary<string, string> AppDependencies { get; } = new Dictionary<string, string>
        {
            { "AP", "GL" },
            { "AR", "GL" },
            { "JC", "GL" },
            { "PJ", "JC" },
            { "PR", "GL" },
        };
    }
}
