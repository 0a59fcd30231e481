/*
 * Extends the shared observation service for journal entries with reads by PJFRJournalEntryKey and
 * by a double index.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;

    public interface IPJFRJournalEntryFullService : IPJFRObservationService<PJFRJournalEntryFull, PJFRJournalEntryFull>
    {
        PJFRJournalEntryFull Get(PJFRJournalEntryKey key);

        PJFRJournalEntryFull GetByJournalEntryIndex(double jeid);
    }
}
