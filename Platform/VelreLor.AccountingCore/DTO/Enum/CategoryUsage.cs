using System;

namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The category usage values.
    /// </summary>
    public enum CategoryUsage
    {
        /// <summary>
        /// The category value.
        /// </summary>
        Category
    }
}
