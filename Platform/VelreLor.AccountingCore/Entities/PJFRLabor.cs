using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Labor record, with the fields the services use.
    /// </summary>
    public class PJFRLabor : EntityBaseNotesAndAttachments<PJFRLaborKey>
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

        /// <summary>Gets or sets the fr lbr ud num.</summary>
        public string FR_LBR_UD_Num { get; set; }

        /// <summary>Gets or sets the fr lbr ud txt.</summary>
        public string FR_LBR_UD_Txt { get; set; }

        /// <summary>Gets or sets the labor index.</summary>
        public double Labor_Index { get; set; }

        /// <summary>Gets or sets the overtime hours worked.</summary>
        public double Overtime_Hours_Worked { get; set; }

        /// <summary>Gets or sets the regular hours worked.</summary>
        public double Regular_Hours_Worked { get; set; }

        /// <summary>Gets or sets the fr lbr ud chk.</summary>
        public string FR_LBR_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr lbr ud dt.</summary>
        public string FR_LBR_UD_Dt { get; set; }
    }
}
