using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Subcontractor Hrs Worked record.
    /// </summary>
    public class PJFRSubcontractorHrsWorkedKey
    {
        /// <summary>Gets or sets the sub hrs wrkd index.</summary>
        public double Sub_Hrs_Wrkd_Index { get; set; }
    }
}
