using System;

namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The pricing method values.
    /// </summary>
    public enum PricingMethod
    {
        /// <summary>
        /// The lump sum value.
        /// </summary>
        LumpSum,
        /// <summary>
        /// The time and materials value.
        /// </summary>
        TimeAndMaterials
    }
}
