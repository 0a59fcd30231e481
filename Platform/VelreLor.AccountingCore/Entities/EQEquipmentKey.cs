using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a EQ Equipment record.
    /// </summary>
    public class EQEquipmentKey
    {
        /// <summary>Gets or sets the equipment.</summary>
        public string Equipment { get; set; }
    }
}
