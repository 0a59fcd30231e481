using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Extra record, with the fields the services use.
    /// </summary>
    public class PJFRExtra : EntityBaseNotesAndAttachments<PJFRExtraKey>
    {
        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the extra index.</summary>
        public double Extra_Index { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the extra type.</summary>
        public string Extra_Type { get; set; }

        /// <summary>Gets or sets the fr xwc ud chk.</summary>
        public string FR_XWC_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr xwc ud dt.</summary>
        public string FR_XWC_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr xwc ud num.</summary>
        public string FR_XWC_UD_Num { get; set; }

        /// <summary>Gets or sets the fr xwc ud txt.</summary>
        public string FR_XWC_UD_Txt { get; set; }

        /// <summary>Gets or sets the identification number.</summary>
        public string Identification_Number { get; set; }
    }
}
