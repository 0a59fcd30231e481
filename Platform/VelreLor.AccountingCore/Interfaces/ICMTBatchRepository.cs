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
    /// ICMTBatchRepository: the members the services of part 014 call.
    /// </summary>
    public interface ICMTBatchRepository : IEnhancedRepository<CMTBatch, CMTBatchKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(CMTBatch p0);
        /// <summary>Member the callers use.</summary>
        CMTBatch Get(CMTBatchKey key);
    }
}
