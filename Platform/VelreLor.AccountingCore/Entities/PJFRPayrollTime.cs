using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Payroll Time record, with the fields the services use.
    /// </summary>
    public class PJFRPayrollTime : EntityBaseNotesAndAttachments<PJFRPayrollTimeKey>
    {
        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string Cost_Code { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the payroll pay id.</summary>
        public string Payroll_Pay_ID { get; set; }

        /// <summary>Gets or sets the pr employee id.</summary>
        public string PR_Employee_ID { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the sent to payroll.</summary>
        public bool Sent_to_Payroll { get; set; }

        /// <summary>Gets or sets the app of origin batch.</summary>
        public string App_of_Origin_Batch { get; set; }

        /// <summary>Gets or sets the fr prt ud chk.</summary>
        public string FR_PRT_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr prt ud dt.</summary>
        public string FR_PRT_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr prt ud num.</summary>
        public string FR_PRT_UD_Num { get; set; }

        /// <summary>Gets or sets the fr prt ud txt.</summary>
        public string FR_PRT_UD_Txt { get; set; }

        /// <summary>Gets or sets the payroll date.</summary>
        public DateTime? Payroll_Date { get; set; }

        /// <summary>Gets or sets the payroll index.</summary>
        public double Payroll_Index { get; set; }

        /// <summary>Gets or sets the units of work.</summary>
        public double Units_of_Work { get; set; }
    }
}
