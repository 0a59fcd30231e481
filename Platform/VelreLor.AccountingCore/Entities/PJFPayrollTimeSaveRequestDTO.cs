using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Payroll Time Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFPayrollTimeSaveRequestDTO
    {
        /// <summary>Gets or sets the payroll index.</summary>
        [PervasiveName(PervasiveName = "Payroll_Index")]
        public double Payroll_Index { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        [PervasiveName(PervasiveName = "Field_Report_Index")]
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the pr employee id.</summary>
        [PervasiveName(PervasiveName = "PR_Employee_ID")]
        public string PR_Employee_ID { get; set; }

        /// <summary>Gets or sets the payroll date.</summary>
        [PervasiveName(PervasiveName = "Payroll_Date")]
        public DateTime? Payroll_Date { get; set; }

        /// <summary>Gets or sets the payroll pay id.</summary>
        [PervasiveName(PervasiveName = "Payroll_Pay_ID")]
        public string Payroll_Pay_ID { get; set; }

        /// <summary>Gets or sets the units of work.</summary>
        [PervasiveName(PervasiveName = "Units_of_Work")]
        public double Units_of_Work { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        [PervasiveName(PervasiveName = "Extra")]
        public string Extra { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        [PervasiveName(PervasiveName = "Cost_Code")]
        public string Cost_Code { get; set; }

        /// <summary>Gets or sets the category.</summary>
        [PervasiveName(PervasiveName = "Category")]
        public string Category { get; set; }

        /// <summary>Gets or sets the app of origin batch.</summary>
        [PervasiveName(PervasiveName = "App_of_Origin_Batch")]
        public string App_of_Origin_Batch { get; set; }

        /// <summary>Gets or sets the sent to payroll.</summary>
        [PervasiveName(PervasiveName = "Sent_to_Payroll")]
        public bool Sent_to_Payroll { get; set; }

        /// <summary>Gets or sets the fr prt ud txt.</summary>
        [PervasiveName(PervasiveName = "FR_PRT_UD_Txt")]
        public string FR_PRT_UD_Txt { get; set; }

        /// <summary>Gets or sets the fr prt ud dt.</summary>
        [PervasiveName(PervasiveName = "FR_PRT_UD_Dt")]
        public string FR_PRT_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr prt ud chk.</summary>
        [PervasiveName(PervasiveName = "FR_PRT_UD_Chk")]
        public string FR_PRT_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr prt ud num.</summary>
        [PervasiveName(PervasiveName = "FR_PRT_UD_Num")]
        public string FR_PRT_UD_Num { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        [PervasiveName(PervasiveName = "Notes")]
        public string Notes { get; set; }
    }
}
