using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The JCM Cost Code For List record, with the fields the services use.
    /// </summary>
    public class JCMCostCodeForList
    {
        /// <summary>Gets or sets the accumulate as.</summary>
        public string AccumulateAs { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the cost unit description.</summary>
        public string CostUnitDescription { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the production unit desc.</summary>
        public string ProductionUnitDesc { get; set; }
    }
}
