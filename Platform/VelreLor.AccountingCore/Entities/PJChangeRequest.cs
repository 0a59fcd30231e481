using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Change Request record, with the fields the services use.
    /// </summary>
    public class PJChangeRequest : EntityBase<PJChangeRequestKey>
    {
        /// <summary>Gets or sets the actual revenue status.</summary>
        public short Actual_Revenue_Status { get; set; }

        /// <summary>Gets or sets the approved price.</summary>
        public double Approved_Price { get; set; }

        /// <summary>Gets or sets the cc.</summary>
        public string Cc { get; set; }

        /// <summary>Gets or sets the change order index.</summary>
        public double Change_Order_Index { get; set; }

        /// <summary>Gets or sets the change request index.</summary>
        public double Change_Request_Index { get; set; }

        /// <summary>Gets or sets the co request price.</summary>
        public double CO_Request_Price { get; set; }

        /// <summary>Gets or sets the completed on.</summary>
        public string Completed_On { get; set; }

        /// <summary>Gets or sets the contract.</summary>
        public string Contract { get; set; }

        /// <summary>Gets or sets the contract item.</summary>
        public string Contract_Item { get; set; }

        /// <summary>Gets or sets the cr misc.</summary>
        public bool Cr_Misc { get; set; }

        /// <summary>Gets or sets the cr misc amount.</summary>
        public double Cr_Misc_Amount { get; set; }

        /// <summary>Gets or sets the cr misc date.</summary>
        public DateTime Cr_Misc_Date { get; set; }

        /// <summary>Gets or sets the cr misc list.</summary>
        public string Cr_Misc_List { get; set; }

        /// <summary>Gets or sets the cr misc text.</summary>
        public string Cr_Misc_Text { get; set; }

        /// <summary>Gets or sets the date.</summary>
        public DateTime? Date { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the estimate send date.</summary>
        public DateTime? Estimate_Send_Date { get; set; }

        /// <summary>Gets or sets the estimate status.</summary>
        public short Estimate_Status { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the internal.</summary>
        public bool Internal { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double Job_Index { get; set; }

        /// <summary>Gets or sets the not issued price.</summary>
        public double Not_Issued_Price { get; set; }

        /// <summary>Gets or sets the number.</summary>
        public string Number { get; set; }

        /// <summary>Gets or sets the number sort key.</summary>
        public string Number_Sort_Key { get; set; }

        /// <summary>Gets or sets the potential co price.</summary>
        public double Potential_CO_Price { get; set; }

        /// <summary>Gets or sets the preapproved rev status.</summary>
        public short Preapproved_Rev_Status { get; set; }

        /// <summary>Gets or sets the prelink status.</summary>
        public short Prelink_Status { get; set; }

        /// <summary>Gets or sets the pricing method.</summary>
        public short Pricing_Method { get; set; }

        /// <summary>Gets or sets the proceed or approval date.</summary>
        public DateTime Proceed_or_Approval_Date { get; set; }

        /// <summary>Gets or sets the reason.</summary>
        public string Reason { get; set; }

        /// <summary>Gets or sets the response due date.</summary>
        public DateTime Response_Due_Date { get; set; }

        /// <summary>Gets or sets the rfi index.</summary>
        public double RFI_Index { get; set; }

        /// <summary>Gets or sets the schedule impact.</summary>
        public string Schedule_Impact { get; set; }

        /// <summary>Gets or sets the scope.</summary>
        public string Scope { get; set; }

        /// <summary>Gets or sets the sequence.</summary>
        public double Sequence { get; set; }

        /// <summary>Gets or sets the source type.</summary>
        public string Source_Type { get; set; }

        /// <summary>Gets or sets the source type number.</summary>
        public string Source_Type_Number { get; set; }

        /// <summary>Gets or sets the so v send date.</summary>
        public DateTime? SoV_Send_Date { get; set; }

        /// <summary>Gets or sets the spec section.</summary>
        public string Spec_Section { get; set; }

        /// <summary>Gets or sets the start on date.</summary>
        public DateTime Start_On_Date { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }

        /// <summary>Gets or sets the total estimate.</summary>
        public double Total_Estimate { get; set; }

        /// <summary>Gets or sets the total price.</summary>
        public double Total_Price { get; set; }

        /// <summary>Gets or sets the type.</summary>
        public short Type { get; set; }

        /// <summary>Gets or sets the urgency.</summary>
        public string Urgency { get; set; }

        /// <summary>Gets or sets the verbal okay price.</summary>
        public double Verbal_Okay_Price { get; set; }

        /// <summary>Gets or sets the work order.</summary>
        public string Work_Order { get; set; }
    }
}
