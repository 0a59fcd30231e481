using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Equipment record.
    /// </summary>
    public class PJFREquipmentKey
    {
        /// <summary>Gets or sets the equipment index.</summary>
        public double Equipment_Index { get; set; }
    }
}
