using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Subcontractor Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFSubcontractorSaveRequestDTO
    {
        /// <summary>Gets or sets the subcontractor index.</summary>
        [PervasiveName(PervasiveName = "Subcontractor_Index")]
        public double Subcontractor_Index { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        [PervasiveName(PervasiveName = "Field_Report_Index")]
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the trade.</summary>
        [PervasiveName(PervasiveName = "Trade")]
        public string Trade { get; set; }

        /// <summary>Gets or sets the fr sub ud txt.</summary>
        [PervasiveName(PervasiveName = "FR_SUB_UD_Txt")]
        public string FR_SUB_UD_Txt { get; set; }

        /// <summary>Gets or sets the fr sub ud dt.</summary>
        [PervasiveName(PervasiveName = "FR_SUB_UD_Dt")]
        public string FR_SUB_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr sub ud chk.</summary>
        [PervasiveName(PervasiveName = "FR_SUB_UD_Chk")]
        public string FR_SUB_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr sub ud num.</summary>
        [PervasiveName(PervasiveName = "FR_SUB_UD_Num")]
        public string FR_SUB_UD_Num { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        [PervasiveName(PervasiveName = "Notes")]
        public string Notes { get; set; }
    }
}
