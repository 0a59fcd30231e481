using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJRFI Save Request DTO record: the RFI's fields, each named as its column of the RFI view (PJD_DOCUMENT__RFI).
    /// </summary>
    public class PJRFISaveRequestDTO
    {
        /// <summary>Gets or sets the RFI index.</summary>
        [PervasiveName(PervasiveName = "RFI_Index")]
        public double RFI_Index { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        [PervasiveName(PervasiveName = "Job_Index")]
        public double Job_Index { get; set; }

        /// <summary>Gets or sets the number.</summary>
        [PervasiveName(PervasiveName = "Number")]
        public string Number { get; set; }

        /// <summary>Gets or sets the date.</summary>
        [PervasiveName(PervasiveName = "Date")]
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the subject.</summary>
        [PervasiveName(PervasiveName = "Subject")]
        public string Subject { get; set; }

        /// <summary>Gets or sets the urgency.</summary>
        [PervasiveName(PervasiveName = "Urgency")]
        public string Urgency { get; set; }

        /// <summary>Gets or sets the drawing reference.</summary>
        [PervasiveName(PervasiveName = "Drawing_Reference")]
        public string Drawing_Reference { get; set; }

        /// <summary>Gets or sets the spec section.</summary>
        [PervasiveName(PervasiveName = "Spec_Section")]
        public string Spec_Section { get; set; }

        /// <summary>Gets or sets the question.</summary>
        [PervasiveName(PervasiveName = "Question")]
        public string Question { get; set; }

        /// <summary>Gets or sets the required date.</summary>
        [PervasiveName(PervasiveName = "Required_Date")]
        public DateTime Required_Date { get; set; }

        /// <summary>Gets or sets the received number.</summary>
        [PervasiveName(PervasiveName = "Received_Number")]
        public string Received_Number { get; set; }

        /// <summary>Gets or sets the schedule impact.</summary>
        [PervasiveName(PervasiveName = "Schedule_Impact")]
        public bool Schedule_Impact { get; set; }

        /// <summary>Gets or sets the time.</summary>
        [PervasiveName(PervasiveName = "Time")]
        public string Time { get; set; }

        /// <summary>Gets or sets the cost impact.</summary>
        [PervasiveName(PervasiveName = "Cost_Impact")]
        public bool Cost_Impact { get; set; }

        /// <summary>Gets or sets the amount.</summary>
        [PervasiveName(PervasiveName = "Amount")]
        public string Amount { get; set; }

        /// <summary>Gets or sets the answer.</summary>
        [PervasiveName(PervasiveName = "Answer")]
        public string Answer { get; set; }

        /// <summary>Gets or sets the RFI status.</summary>
        [PervasiveName(PervasiveName = "RFI_Status")]
        public string RFI_Status { get; set; }

        /// <summary>Gets or sets the change request index.</summary>
        [PervasiveName(PervasiveName = "Change_Request_Index")]
        public double Change_Request_Index { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }
    }
}
