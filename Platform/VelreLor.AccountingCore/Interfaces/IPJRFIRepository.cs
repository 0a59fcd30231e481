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
    /// IPJRFIRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJRFIRepository : IEnhancedRepository<PJRFI, PJRFIKey>
    {
        /// <summary>Member the callers use.</summary>
        bool Exists(PJRFIKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJRFI> Get(int p0);
        /// <summary>Member the callers use.</summary>
        PJRFI Get(double p0);
        /// <summary>Member the callers use.</summary>
        PJRFI Get(PJRFIKey key);
        /// <summary>Member the callers use.</summary>
        PJRFI Get(PJRFINumberKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJRFI> GetAll(int? p0, int p1, SortDirection p2, PJRFISortOptions p3);
        /// <summary>Member the callers use.</summary>
        void Remove(double p0);
    }
}
