using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Work Activities record, with the fields the services use.
    /// </summary>
    public class PJFRWorkActivities : EntityBaseNotesAndAttachments<PJFRWorkActivitiesKey>
    {
        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string Cost_Code { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the end date.</summary>
        public DateTime? End_Date { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the percent complete.</summary>
        public double Percent_Complete { get; set; }

        /// <summary>Gets or sets the production units in place.</summary>
        public double Production_Units_in_Place { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the start date.</summary>
        public DateTime? Start_Date { get; set; }

        /// <summary>Gets or sets the wrk activity index.</summary>
        public double Wrk_Activity_Index { get; set; }

        /// <summary>Gets or sets the fr wap ud chk.</summary>
        public string FR_WAP_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr wap ud dt.</summary>
        public string FR_WAP_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr wap ud num.</summary>
        public string FR_WAP_UD_Num { get; set; }

        /// <summary>Gets or sets the fr wap ud txt.</summary>
        public string FR_WAP_UD_Txt { get; set; }
    }
}
