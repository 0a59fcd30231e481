using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// JC Standard Cost Code List record as the services use it.
    /// </summary>
    public class JCStandardCostCodeList
    {
        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }
    }
}
