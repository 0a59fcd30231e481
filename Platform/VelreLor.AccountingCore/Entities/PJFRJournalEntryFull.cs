using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Journal Entry Full record, with the fields the services use.
    /// </summary>
    public class PJFRJournalEntryFull : PJFRObservationBase<PJFRJournalEntry, PJFRJournalEntryKey>
    {
        /// <summary>Gets or sets the journal entry (the observation entity).</summary>
        public PJFRJournalEntry JournalEntry
        {
            get { return Entity; }
            set { Entity = value; }
        }
    }
}
