using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Extra Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFExtraSaveRequestDTO
    {
        /// <summary>Gets or sets the extra index.</summary>
        [PervasiveName(PervasiveName = "Extra_Index")]
        public double Extra_Index { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        [PervasiveName(PervasiveName = "Field_Report_Index")]
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the extra type.</summary>
        [PervasiveName(PervasiveName = "Extra_Type")]
        public string Extra_Type { get; set; }

        /// <summary>Gets or sets the identification number.</summary>
        [PervasiveName(PervasiveName = "Identification_Number")]
        public string Identification_Number { get; set; }

        /// <summary>Gets or sets the description.</summary>
        [PervasiveName(PervasiveName = "Description")]
        public string Description { get; set; }

        /// <summary>Gets or sets the fr xwc ud txt.</summary>
        [PervasiveName(PervasiveName = "FR_XWC_UD_Txt")]
        public string FR_XWC_UD_Txt { get; set; }

        /// <summary>Gets or sets the fr xwc ud dt.</summary>
        [PervasiveName(PervasiveName = "FR_XWC_UD_Dt")]
        public string FR_XWC_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr xwc ud chk.</summary>
        [PervasiveName(PervasiveName = "FR_XWC_UD_Chk")]
        public string FR_XWC_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr xwc ud num.</summary>
        [PervasiveName(PervasiveName = "FR_XWC_UD_Num")]
        public string FR_XWC_UD_Num { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        [PervasiveName(PervasiveName = "Notes")]
        public string Notes { get; set; }
    }
}
