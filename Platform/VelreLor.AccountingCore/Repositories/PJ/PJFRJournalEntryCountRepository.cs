using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Counts the journal entry observations of a field report (table PJF_FIELDREPORTS_JOURNAL_ENTRY).
    /// </summary>
    public class PJFRJournalEntryCountRepository : ObservationCountRepository, IPJFRJournalEntryCountRepository
    {
        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRJournalEntryCountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, "PJF_FIELDREPORTS_JOURNAL_ENTRY", "JFRID")
        {
        }
    }
}
