using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Subcontractor record, with the fields the services use.
    /// </summary>
    public class PJFRSubcontractor : EntityBaseNotesAndAttachments<PJFRSubcontractorKey>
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

        /// <summary>Gets or sets the subcontractor index.</summary>
        public double Subcontractor_Index { get; set; }

        /// <summary>Gets or sets the trade.</summary>
        public string Trade { get; set; }

        /// <summary>Gets or sets the fr sub ud chk.</summary>
        public string FR_SUB_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr sub ud dt.</summary>
        public string FR_SUB_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr sub ud num.</summary>
        public string FR_SUB_UD_Num { get; set; }

        /// <summary>Gets or sets the fr sub ud txt.</summary>
        public string FR_SUB_UD_Txt { get; set; }
    }
}
