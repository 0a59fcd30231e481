using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The EQ Equipment List record, with the fields the services use.
    /// </summary>
    public class EQEquipmentList : EntityBase<EQEquipmentListKey>
    {
    }
}
