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
    /// IPJFRVisitorRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRVisitorRepository : IEnhancedRepository<PJFRVisitor, PJFRVisitorKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJFRVisitorKey key);
        /// <summary>Member the callers use.</summary>
        PJFRVisitor Get(PJFRVisitorKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRVisitor> GetListByFieldReport(object p0);
    }
}
