using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Work Activities Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFWorkActivitiesSaveRequestDTO
    {
        /// <summary>Gets or sets the wrk activity index.</summary>
        [PervasiveName(PervasiveName = "Wrk_Activity_Index")]
        public double Wrk_Activity_Index { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        [PervasiveName(PervasiveName = "Field_Report_Index")]
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the start date.</summary>
        [PervasiveName(PervasiveName = "Start_Date")]
        public DateTime? Start_Date { get; set; }

        /// <summary>Gets or sets the end date.</summary>
        [PervasiveName(PervasiveName = "End_Date")]
        public DateTime? End_Date { get; set; }

        /// <summary>Gets or sets the description.</summary>
        [PervasiveName(PervasiveName = "Description")]
        public string Description { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        [PervasiveName(PervasiveName = "Extra")]
        public string Extra { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        [PervasiveName(PervasiveName = "Cost_Code")]
        public string Cost_Code { get; set; }

        /// <summary>Gets or sets the category.</summary>
        [PervasiveName(PervasiveName = "Category")]
        public string Category { get; set; }

        /// <summary>Gets or sets the percent complete.</summary>
        [PervasiveName(PervasiveName = "Percent_Complete")]
        public double Percent_Complete { get; set; }

        /// <summary>Gets or sets the production units in place.</summary>
        [PervasiveName(PervasiveName = "Production_Units_in_Place")]
        public double Production_Units_in_Place { get; set; }

        /// <summary>Gets or sets the fr wap ud txt.</summary>
        [PervasiveName(PervasiveName = "FR_WAP_UD_Txt")]
        public string FR_WAP_UD_Txt { get; set; }

        /// <summary>Gets or sets the fr wap ud dt.</summary>
        [PervasiveName(PervasiveName = "FR_WAP_UD_Dt")]
        public string FR_WAP_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr wap ud chk.</summary>
        [PervasiveName(PervasiveName = "FR_WAP_UD_Chk")]
        public string FR_WAP_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr wap ud num.</summary>
        [PervasiveName(PervasiveName = "FR_WAP_UD_Num")]
        public string FR_WAP_UD_Num { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        [PervasiveName(PervasiveName = "Notes")]
        public string Notes { get; set; }
    }
}
