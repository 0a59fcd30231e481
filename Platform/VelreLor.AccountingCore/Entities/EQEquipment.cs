using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The EQ Equipment record, with the fields the services use.
    /// </summary>
    public class EQEquipment : EntityBase<EQEquipmentKey>
    {
        /// <summary>The equipment (EQUIP).</summary>
        public string Equipment { get; set; }

        /// <summary>The equipment's description (EDESC).</summary>
        public string Description { get; set; }
    }
}
