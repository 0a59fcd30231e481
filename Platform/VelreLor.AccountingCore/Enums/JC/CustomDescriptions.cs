using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The custom descriptions values the services name.
    /// </summary>
    public enum CustomDescriptions
    {
        /// <summary>Cost Code Format.</summary>
        CostCodeFormat = 0,
        /// <summary>Custom Desc Format Number.</summary>
        CustomDescFormatNumber = 1,
    }
}
