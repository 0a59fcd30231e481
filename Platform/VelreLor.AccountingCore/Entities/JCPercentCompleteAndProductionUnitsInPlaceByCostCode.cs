using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JC Percent Complete And Production Units In Place By Cost Code record, with the fields the services use.
    /// </summary>
    public class JCPercentCompleteAndProductionUnitsInPlaceByCostCode : EntityBase<JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey>
    {
        /// <summary>Gets or sets the jtd production units.</summary>
        public double JTD_Production_Units { get; set; }

        /// <summary>Gets or sets the production unit desc.</summary>
        public string Production_Unit_Desc { get; set; }

        /// <summary>Gets or sets the percent complete.</summary>
        public double Percent_Complete { get; set; }
    }
}
