using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJFREquipmentRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFREquipmentRepository : IEnhancedRepository<PJFREquipment, PJFREquipmentKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJFREquipmentKey key);
        /// <summary>Member the callers use.</summary>
        PJFREquipment Get(PJFREquipmentKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFREquipment> GetListByFieldReport(object p0);
    }
}
