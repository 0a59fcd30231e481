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
    /// IJCBatchRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCBatchRepository
    {
        /// <summary>Member the callers use.</summary>
        void Add(JCBatch p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(JCBatchKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCBatch> GetAll(string p0);
        /// <summary>Member the callers use.</summary>
        void Initialize(JCBatch p0);
        /// <summary>Member the callers use.</summary>
        void Update(JCBatch p0);
    }
}
