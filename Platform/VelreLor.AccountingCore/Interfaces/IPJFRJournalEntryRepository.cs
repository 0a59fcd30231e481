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
    /// IPJFRJournalEntryRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRJournalEntryRepository : IEnhancedRepository<PJFRJournalEntry, PJFRJournalEntryKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        PJFRJournalEntry Get(PJFRJournalEntryKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRJournalEntry> GetListByFieldReport(object p0);
    }
}
