using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Extra record.
    /// </summary>
    public class PJFRExtraKey
    {
        /// <summary>Gets or sets the extra index.</summary>
        public double Extra_Index { get; set; }
    }
}
