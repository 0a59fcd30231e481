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
    /// IPJFRMaterialRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRMaterialRepository : IEnhancedRepository<PJFRMaterial, PJFRMaterialKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJFRMaterialKey key);
        /// <summary>Member the callers use.</summary>
        PJFRMaterial Get(PJFRMaterialKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRMaterial> GetListByFieldReport(object p0);
    }
}
