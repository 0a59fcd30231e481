using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Labor Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFLaborSaveRequestDTO
    {
        /// <summary>Gets or sets the labor index.</summary>
        [PervasiveName(PervasiveName = "Labor_Index")]
        public double Labor_Index { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        [PervasiveName(PervasiveName = "Field_Report_Index")]
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the regular hours worked.</summary>
        [PervasiveName(PervasiveName = "Regular_Hours_Worked")]
        public double Regular_Hours_Worked { get; set; }

        /// <summary>Gets or sets the overtime hours worked.</summary>
        [PervasiveName(PervasiveName = "Overtime_Hours_Worked")]
        public double Overtime_Hours_Worked { get; set; }

        /// <summary>Gets or sets the fr lbr ud txt.</summary>
        [PervasiveName(PervasiveName = "FR_LBR_UD_Txt")]
        public string FR_LBR_UD_Txt { get; set; }

        /// <summary>Gets or sets the fr lbr ud dt.</summary>
        [PervasiveName(PervasiveName = "FR_LBR_UD_Dt")]
        public string FR_LBR_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr lbr ud chk.</summary>
        [PervasiveName(PervasiveName = "FR_LBR_UD_Chk")]
        public string FR_LBR_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr lbr ud num.</summary>
        [PervasiveName(PervasiveName = "FR_LBR_UD_Num")]
        public string FR_LBR_UD_Num { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        [PervasiveName(PervasiveName = "Notes")]
        public string Notes { get; set; }
    }
}
