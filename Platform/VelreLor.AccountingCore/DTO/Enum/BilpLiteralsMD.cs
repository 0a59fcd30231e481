using System;

namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The bilp literals MD values.
    /// </summary>
    public enum BilpLiteralsMD
    {
        /// <summary>
        /// The pricing method value.
        /// </summary>
        PricingMethod
    }
}
