using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JC Cost Code List record, with the fields the services use.
    /// </summary>
    public class JCCostCodeList : EntityBase<JCJobCostCodeKey>
    {
        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }
    }
}
