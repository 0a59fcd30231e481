using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJDCR Detail Tab record, with the fields the services use.
    /// </summary>
    public class PJDCRDetailTab : EntityBase<PJDCRDetailTabKey>
    {
        /// <summary>Gets or sets the change order index.</summary>
        public double Change_Order_Index { get; set; }

        /// <summary>Gets or sets the change request index.</summary>
        public double Change_Request_Index { get; set; }

        /// <summary>Gets or sets the cr misc.</summary>
        public bool Cr_Misc { get; set; }

        /// <summary>Gets or sets the completed on.</summary>
        public string Completed_On { get; set; }

        /// <summary>Gets or sets the contract.</summary>
        public string Contract { get; set; }

        /// <summary>Gets or sets the contract item.</summary>
        public string Contract_Item { get; set; }

        /// <summary>Gets or sets the cr misc amount.</summary>
        public double Cr_Misc_Amount { get; set; }

        /// <summary>Gets or sets the cr misc date.</summary>
        public DateTime Cr_Misc_Date { get; set; }

        /// <summary>Gets or sets the cr misc list.</summary>
        public string Cr_Misc_List { get; set; }

        /// <summary>Gets or sets the cr misc text.</summary>
        public string Cr_Misc_Text { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the internal.</summary>
        public bool Internal { get; set; }

        /// <summary>Gets or sets the proceed or approval date.</summary>
        public DateTime Proceed_or_Approval_Date { get; set; }

        /// <summary>Gets or sets the reason.</summary>
        public string Reason { get; set; }

        /// <summary>Gets or sets the response due date.</summary>
        public DateTime Response_Due_Date { get; set; }

        /// <summary>Gets or sets the sequence.</summary>
        public double Sequence { get; set; }

        /// <summary>Gets or sets the spec section.</summary>
        public string Spec_Section { get; set; }

        /// <summary>Gets or sets the start on date.</summary>
        public DateTime Start_On_Date { get; set; }

        /// <summary>Gets or sets the urgency.</summary>
        public string Urgency { get; set; }

        /// <summary>Gets or sets the work order.</summary>
        public string Work_Order { get; set; }
    }
}
