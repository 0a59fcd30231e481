using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Visitor Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFVisitorSaveRequestDTO
    {
        /// <summary>Gets or sets the visitor index.</summary>
        [PervasiveName(PervasiveName = "Visitor_Index")]
        public double Visitor_Index { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        [PervasiveName(PervasiveName = "Field_Report_Index")]
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the arrival time.</summary>
        [PervasiveName(PervasiveName = "Arrival_Time")]
        public string Arrival_Time { get; set; }

        /// <summary>Gets or sets the departure time.</summary>
        [PervasiveName(PervasiveName = "Departure_Time")]
        public string Departure_Time { get; set; }

        /// <summary>Gets or sets the visitor names.</summary>
        [PervasiveName(PervasiveName = "Visitor_Names")]
        public string Visitor_Names { get; set; }

        /// <summary>Gets or sets the fr vst ud txt.</summary>
        [PervasiveName(PervasiveName = "FR_VST_UD_Txt")]
        public string FR_VST_UD_Txt { get; set; }

        /// <summary>Gets or sets the fr vst ud dt.</summary>
        [PervasiveName(PervasiveName = "FR_VST_UD_Dt")]
        public string FR_VST_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr vst ud chk.</summary>
        [PervasiveName(PervasiveName = "FR_VST_UD_Chk")]
        public string FR_VST_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr vst ud num.</summary>
        [PervasiveName(PervasiveName = "FR_VST_UD_Num")]
        public string FR_VST_UD_Num { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        [PervasiveName(PervasiveName = "Notes")]
        public string Notes { get; set; }
    }
}
