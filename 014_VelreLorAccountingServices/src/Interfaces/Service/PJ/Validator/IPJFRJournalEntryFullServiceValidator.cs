using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Checks the journal entry observations of a field report before they are read, listed, saved or removed.
    /// </summary>
    public interface IPJFRJournalEntryFullServiceValidator : IPJFRObservationServiceValidator<PJFRJournalEntry, PJFRJournalEntryKey, PJFRJournalEntryFull>
    {
        /// <summary>
        /// Returns the stored journal entry with the key; throwIfNull asks for the check that
        /// throws when it is missing.
        /// </summary>
        new PJFRJournalEntry Exists(PJFRJournalEntryKey key, bool throwIfNull = false);
    }
}
