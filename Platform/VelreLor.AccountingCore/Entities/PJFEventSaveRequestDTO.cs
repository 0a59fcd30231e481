using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Event Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFEventSaveRequestDTO
    {
        /// <summary>Gets or sets the event index.</summary>
        [PervasiveName(PervasiveName = "Event_Index")]
        public double Event_Index { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        [PervasiveName(PervasiveName = "Field_Report_Index")]
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the fr event type.</summary>
        [PervasiveName(PervasiveName = "FR_Event_Type")]
        public string FR_Event_Type { get; set; }

        /// <summary>Gets or sets the from time.</summary>
        [PervasiveName(PervasiveName = "From_Time")]
        public string From_Time { get; set; }

        /// <summary>Gets or sets the to time.</summary>
        [PervasiveName(PervasiveName = "To_Time")]
        public string To_Time { get; set; }

        /// <summary>Gets or sets the equipment.</summary>
        [PervasiveName(PervasiveName = "Equipment")]
        public string Equipment { get; set; }

        /// <summary>Gets or sets the equipment description.</summary>
        [PervasiveName(PervasiveName = "Equipment_Description")]
        public string Equipment_Description { get; set; }

        /// <summary>Gets or sets the fr evt ud txt.</summary>
        [PervasiveName(PervasiveName = "FR_EVT_UD_Txt")]
        public string FR_EVT_UD_Txt { get; set; }

        /// <summary>Gets or sets the fr evt ud dt.</summary>
        [PervasiveName(PervasiveName = "FR_EVT_UD_Dt")]
        public string FR_EVT_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr evt ud chk.</summary>
        [PervasiveName(PervasiveName = "FR_EVT_UD_Chk")]
        public string FR_EVT_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr evt ud num.</summary>
        [PervasiveName(PervasiveName = "FR_EVT_UD_Num")]
        public string FR_EVT_UD_Num { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        [PervasiveName(PervasiveName = "Notes")]
        public string Notes { get; set; }
    }
}
