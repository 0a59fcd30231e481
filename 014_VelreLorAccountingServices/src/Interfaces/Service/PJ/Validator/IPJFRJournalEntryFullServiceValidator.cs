using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Checks the journal entry observations of a field report before they are read, listed, saved or removed.
    /// </summary>
    public interface IPJFRJournalEntryFullServiceValidator : IPJFRObservationServiceValidator<PJFRJournalEntry, PJFRJournalEntryKey, PJFRJournalEntryFull>
    {
    }
}
