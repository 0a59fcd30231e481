using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// EQ equipment repository: the members the services of part 014 call.
    /// </summary>
    public interface IEQEquipmentRepository : IRepository<EQEquipment, EQEquipmentKey>
    {
        /// <summary>The field def.</summary>
        FieldDef GetFieldDef(string p0);
    }
}
