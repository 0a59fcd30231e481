using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Labor record.
    /// </summary>
    public class PJFRLaborKey
    {
        /// <summary>Gets or sets the labor index.</summary>
        public double Labor_Index { get; set; }
    }
}
