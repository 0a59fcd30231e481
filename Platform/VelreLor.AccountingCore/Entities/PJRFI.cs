using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJRFI record, with the fields the services use.
    /// </summary>
    public class PJRFI : EntityBase<PJRFIKey>
    {
        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double Job_Index { get; set; }

        /// <summary>Gets or sets the number.</summary>
        public string Number { get; set; }

        /// <summary>Gets or sets the rfi index.</summary>
        public double RFI_Index { get; set; }

        /// <summary>Gets or sets the rfi status.</summary>
        public string RFI_Status { get; set; }

        /// <summary>Gets or sets the rnum sort key.</summary>
        public string RNUM_Sort_Key { get; set; }

        /// <summary>Gets or sets the urgency.</summary>
        public string Urgency { get; set; }

        /// <summary>Gets or sets the amount.</summary>
        public string Amount { get; set; }

        /// <summary>Gets or sets the answer.</summary>
        public string Answer { get; set; }

        /// <summary>Gets or sets the answered by.</summary>
        public string AnsweredBy { get; set; }

        /// <summary>Gets or sets the cc.</summary>
        public string CC { get; set; }

        /// <summary>Gets or sets the drawing reference.</summary>
        public string Drawing_Reference { get; set; }

        /// <summary>Gets or sets the forwarded to.</summary>
        public string ForwardedTo { get; set; }

        /// <summary>Gets or sets the question.</summary>
        public string Question { get; set; }

        /// <summary>Gets or sets the received number.</summary>
        public string Received_Number { get; set; }

        /// <summary>Gets or sets the received from.</summary>
        public string ReceivedFrom { get; set; }

        /// <summary>Gets or sets the spec section.</summary>
        public string Spec_Section { get; set; }

        /// <summary>Gets or sets the subject.</summary>
        public string Subject { get; set; }

        /// <summary>Gets or sets the submitted by.</summary>
        public string SubmittedBy { get; set; }

        /// <summary>Gets or sets the time.</summary>
        public string Time { get; set; }

        /// <summary>Gets or sets the to.</summary>
        public string To { get; set; }

        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the required date.</summary>
        public DateTime Required_Date { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the cc field.</summary>
        public string CC_Field { get; set; }

        /// <summary>Gets or sets the change request index.</summary>
        public double Change_Request_Index { get; set; }

        /// <summary>Gets or sets the cost impact.</summary>
        public bool Cost_Impact { get; set; }

        /// <summary>Gets or sets the forward field.</summary>
        public string Forward_Field { get; set; }

        /// <summary>Gets or sets the schedule impact.</summary>
        public bool Schedule_Impact { get; set; }
    }
}
