using System;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// Supported AP Vendor types.
    /// </summary>
    public enum APVendorType
    {
        /// <summary>
        /// The unknown/unsupported vendor type.
        /// </summary>
        Unknown,

        /// <summary>
        /// Type 1 vendor type.
        /// </summary>
        Type1,

        /// <summary>
        /// Type 2 vendor type.
        /// </summary>
        Type2,

        /// <summary>
        /// Type 3 vendor type.
        /// </summary>
        Type3,

        /// <summary>
        /// Type 4 vendor type.
        /// </summary>
        Type4
    }
}
