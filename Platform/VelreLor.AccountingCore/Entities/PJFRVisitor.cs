using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Visitor record, with the fields the services use.
    /// </summary>
    public class PJFRVisitor : EntityBaseNotesAndAttachments<PJFRVisitorKey>
    {
        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the visitor index.</summary>
        public double Visitor_Index { get; set; }

        /// <summary>Gets or sets the arrival time.</summary>
        public string Arrival_Time { get; set; }

        /// <summary>Gets or sets the departure time.</summary>
        public string Departure_Time { get; set; }

        /// <summary>Gets or sets the fr vst ud num.</summary>
        public string FR_VST_UD_Num { get; set; }

        /// <summary>Gets or sets the fr vst ud txt.</summary>
        public string FR_VST_UD_Txt { get; set; }

        /// <summary>Gets or sets the visitor names.</summary>
        public string Visitor_Names { get; set; }

        /// <summary>Gets or sets the fr vst ud chk.</summary>
        public string FR_VST_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr vst ud dt.</summary>
        public string FR_VST_UD_Dt { get; set; }
    }
}
