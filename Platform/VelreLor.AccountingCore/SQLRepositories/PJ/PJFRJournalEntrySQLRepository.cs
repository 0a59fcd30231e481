using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica views of the journal entry observations of field reports.
    /// </summary>
    public class PJFRJournalEntrySQLRepository : FieldReportObservationSQLRepository<PJFRJournalEntry, PJFRJournalEntryKey>, IPJFRJournalEntrySQLRepository
    {
        /// <summary>Reads the observations of the host's data folder.</summary>
        public PJFRJournalEntrySQLRepository(IVirtualDataFolder dataFolder)
            : base(new PJFRJournalEntryRepository(dataFolder), dataFolder)
        {
        }

        /// <summary>A page of a field report's journal entry observations.</summary>
        public PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.EnhancedList GetList(PJFRObservationListDTO request)
        {
            return new PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.EnhancedList { list = List<PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST>(request, null) };
        }
    }
}
