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
    /// IPJChangeRequestDetailRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJChangeRequestDetailRepository : IEnhancedRepository<PJChangeRequestDetail, PJChangeRequestDetailKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(PJChangeRequestDetail p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJChangeRequestDetailKey key);
        /// <summary>Member the callers use.</summary>
        PJChangeRequestDetail Get(PJChangeRequestDetailKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJChangeRequestDetail> GetByChangeRequestIndex(double p0);
        /// <summary>Member the callers use.</summary>
        void Remove(PJChangeRequestDetailKey key);
        /// <summary>Member the callers use.</summary>
        void RemoveMany(double p0, IEnumerable<double> items);
        /// <summary>Member the callers use.</summary>
        IList<PJChangeRequestDetail> RemoveMany(double p0);
        /// <summary>Member the callers use.</summary>
        void Update(object p0);
    }
}
