using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JC Standard Category record, with the fields the services use.
    /// </summary>
    public class JCStandardCategory
    {
        /// <summary>Gets or sets the accumulate as.</summary>
        public AccumulateAsCode AccumulateAs { get; set; }

        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the cost account a.</summary>
        public string CostAccountA { get; set; }

        /// <summary>Gets or sets the cost account b.</summary>
        public string CostAccountB { get; set; }

        /// <summary>Gets or sets the cost account c.</summary>
        public string CostAccountC { get; set; }

        /// <summary>Gets or sets the cost unit description.</summary>
        public string CostUnitDescription { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the exempt status.</summary>
        public string ExemptStatus { get; set; }
    }
}
