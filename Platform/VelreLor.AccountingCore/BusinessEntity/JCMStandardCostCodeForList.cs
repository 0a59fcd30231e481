using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The JCM Standard Cost Code For List record, with the fields the services use.
    /// </summary>
    public class JCMStandardCostCodeForList
    {
        /// <summary>Gets or sets the accumulate as.</summary>
        public string Accumulate_As { get; set; }

        /// <summary>Gets or sets the cost unit description.</summary>
        public string Cost_Unit_Description { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the production unit description.</summary>
        public string Production_Unit_Description { get; set; }
    }
}
