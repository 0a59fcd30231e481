using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJRFI repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJRFIRepository : IEnhancedRepository<PJRFI, PJRFIKey>
    {
        /// <summary>The matching record, or null when there is none.</summary>
        IEnumerable<PJRFI> Get(int p0);
        /// <summary>The matching record, or null when there is none.</summary>
        PJRFI Get(double p0);
        /// <summary>The matching record, or null when there is none.</summary>
        PJRFI Get(PJRFINumberKey key);
        /// <summary>The all.</summary>
        IEnumerable<PJRFI> GetAll(int? p0, int p1, SortDirection p2, PJRFISortOptions p3);
        /// <summary>Removes the matching record.</summary>
        void Remove(double p0);
    }
}
