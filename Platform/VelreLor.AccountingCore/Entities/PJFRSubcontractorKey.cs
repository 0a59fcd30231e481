using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Subcontractor record.
    /// </summary>
    public class PJFRSubcontractorKey
    {
        /// <summary>Gets or sets the subcontractor index.</summary>
        public double Subcontractor_Index { get; set; }
    }
}
