using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJFR journal entry repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRJournalEntryRepository : IEnhancedRepository<PJFRJournalEntry, PJFRJournalEntryKey>
    {
        /// <summary>Adds the record.</summary>
        void Add(object p0);
        /// <summary>The list of records by field report.</summary>
        IEnumerable<PJFRJournalEntry> GetListByFieldReport(object p0);
    }
}
