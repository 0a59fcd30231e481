using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JC Standard Category Thin record, with the fields the services use.
    /// </summary>
    public class JCStandardCategoryThin
    {
        /// <summary>Gets or sets the accumulate as.</summary>
        public short Accumulate_As { get; set; }

        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }
    }
}
