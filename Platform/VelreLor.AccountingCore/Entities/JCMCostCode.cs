using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JCM Cost Code record, with the fields the services use.
    /// </summary>
    public class JCMCostCode : EntityBase<JCMCostCodeKey>
    {
        /// <summary>Gets or sets the accumulate as.</summary>
        public JCMAccumulateAs AccumulateAs { get; set; }
    }
}
