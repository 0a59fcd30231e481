using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Event record, with the fields the services use.
    /// </summary>
    public class PJFREvent : EntityBaseNotesAndAttachments<PJFREventKey>
    {
        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the equipment.</summary>
        public string Equipment { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the equipment description.</summary>
        public string Equipment_Description { get; set; }

        /// <summary>Gets or sets the event index.</summary>
        public double Event_Index { get; set; }

        /// <summary>Gets or sets the fr event type.</summary>
        public string FR_Event_Type { get; set; }

        /// <summary>Gets or sets the fr evt ud chk.</summary>
        public string FR_EVT_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr evt ud dt.</summary>
        public string FR_EVT_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr evt ud num.</summary>
        public string FR_EVT_UD_Num { get; set; }

        /// <summary>Gets or sets the fr evt ud txt.</summary>
        public string FR_EVT_UD_Txt { get; set; }

        /// <summary>Gets or sets the from time.</summary>
        public string From_Time { get; set; }

        /// <summary>Gets or sets the to time.</summary>
        public string To_Time { get; set; }
    }
}
