using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Journal Entry record.
    /// </summary>
    public class PJFRJournalEntryKey
    {
        /// <summary>Gets or sets the journal entry index.</summary>
        public double Journal_Entry_Index { get; set; }
    }
}
