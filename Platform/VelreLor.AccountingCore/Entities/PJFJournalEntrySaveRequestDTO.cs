using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Journal Entry Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFJournalEntrySaveRequestDTO
    {
        /// <summary>Gets or sets the journal entry index.</summary>
        [PervasiveName(PervasiveName = "Journal_Entry_Index")]
        public double Journal_Entry_Index { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        [PervasiveName(PervasiveName = "Field_Report_Index")]
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the journal entry description.</summary>
        [PervasiveName(PervasiveName = "Journal_Entry_Description")]
        public string Journal_Entry_Description { get; set; }

        /// <summary>Gets or sets the journal cat.</summary>
        [PervasiveName(PervasiveName = "Journal_Cat")]
        public string Journal_Cat { get; set; }

        /// <summary>Gets or sets the time.</summary>
        [PervasiveName(PervasiveName = "Time")]
        public string Time { get; set; }

        /// <summary>Gets or sets the fr jrn ud txt.</summary>
        [PervasiveName(PervasiveName = "FR_JRN_UD_Txt")]
        public string FR_JRN_UD_Txt { get; set; }

        /// <summary>Gets or sets the fr jrn ud dt.</summary>
        [PervasiveName(PervasiveName = "FR_JRN_UD_Dt")]
        public string FR_JRN_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr jrn ud chk.</summary>
        [PervasiveName(PervasiveName = "FR_JRN_UD_Chk")]
        public string FR_JRN_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr jrn ud num.</summary>
        [PervasiveName(PervasiveName = "FR_JRN_UD_Num")]
        public string FR_JRN_UD_Num { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        [PervasiveName(PervasiveName = "Notes")]
        public string Notes { get; set; }
    }
}
