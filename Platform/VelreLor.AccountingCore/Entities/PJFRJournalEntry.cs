using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Journal Entry record, with the fields the services use.
    /// </summary>
    public class PJFRJournalEntry : EntityBaseNotesAndAttachments<PJFRJournalEntryKey>
    {
        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the fr jrn ud num.</summary>
        public string FR_JRN_UD_Num { get; set; }

        /// <summary>Gets or sets the fr jrn ud txt.</summary>
        public string FR_JRN_UD_Txt { get; set; }

        /// <summary>Gets or sets the journal cat.</summary>
        public string Journal_Cat { get; set; }

        /// <summary>Gets or sets the journal entry description.</summary>
        public string Journal_Entry_Description { get; set; }

        /// <summary>Gets or sets the journal entry index.</summary>
        public double Journal_Entry_Index { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the time.</summary>
        public string Time { get; set; }

        /// <summary>Gets or sets the fr jrn ud chk.</summary>
        public string FR_JRN_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr jrn ud dt.</summary>
        public string FR_JRN_UD_Dt { get; set; }
    }
}
