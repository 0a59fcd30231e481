using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Change Order record, with the fields the services use.
    /// </summary>
    public class PJChangeOrder : EntityBase<PJChangeOrderKey>
    {
        /// <summary>Gets or sets the change order index.</summary>
        public double Change_Order_Index { get; set; }

        /// <summary>Gets or sets the contract item.</summary>
        public string Contract_Item { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double Job_Index { get; set; }

        /// <summary>Gets or sets the number.</summary>
        public string Number { get; set; }

        /// <summary>Gets or sets the number sort key.</summary>
        public string Number_Sort_Key { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the release to accounting.</summary>
        public bool Release_to_Accounting { get; set; }

        /// <summary>Gets or sets the revise contract amount.</summary>
        public bool Revise_Contract_Amount { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public string Status { get; set; }

        /// <summary>Gets or sets the contract.</summary>
        public string Contract { get; set; }

        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the est send date.</summary>
        public DateTime Est_Send_Date { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        public string Notes { get; set; }

        /// <summary>Gets or sets the post approved date.</summary>
        public DateTime Post_Approved_Date { get; set; }

        /// <summary>Gets or sets the post approved time.</summary>
        public string Post_Approved_Time { get; set; }

        /// <summary>Gets or sets the revised completion date.</summary>
        public DateTime Revised_Completion_Date { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the schedule impact.</summary>
        public string Schedule_Impact { get; set; }

        /// <summary>Gets or sets the total price.</summary>
        public double Total_Price { get; set; }
    }
}
