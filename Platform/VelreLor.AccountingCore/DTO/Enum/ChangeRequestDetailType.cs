using System;

namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The change request detail type values.
    /// </summary>
    public enum ChangeRequestDetailType
    {
        /// <summary>
        /// The cost value.
        /// </summary>
        Cost,
        /// <summary>
        /// The price and cost value.
        /// </summary>
        PriceAndCost
    }
}
