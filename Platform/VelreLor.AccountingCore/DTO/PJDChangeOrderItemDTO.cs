using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD change order item DTO.
    /// </summary>
    public class PJDChangeOrderItemDTO
    {
        /// <summary>
        /// Gets or sets the job name.
        /// </summary>
        public string Job_Name { get; set; }

        /// <summary>
        /// Gets or sets the total estimate.
        /// </summary>
        public double Total_Estimate { get; set; }

        /// <summary>
        /// Gets or sets the change order index.
        /// </summary>
        public double Change_Order_Index { get; set; }

        /// <summary>
        /// Gets or sets the contract.
        /// </summary>
        public string Contract { get; set; }

        /// <summary>
        /// Gets or sets the contract item.
        /// </summary>
        public string Contract_Item { get; set; }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the date stamp.
        /// </summary>
        public string Date_Stamp { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the est send date.
        /// </summary>
        public DateTime Est_Send_Date { get; set; }

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public double Job_Index { get; set; }

        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// Gets or sets the number sort key.
        /// </summary>
        public string Number_Sort_Key { get; set; }

        /// <summary>
        /// Gets or sets the post approved date.
        /// </summary>
        public DateTime Post_Approved_Date { get; set; }

        /// <summary>
        /// Gets or sets the post approved time.
        /// </summary>
        public string Post_Approved_Time { get; set; }

        /// <summary>
        /// Gets or sets the release to accounting.
        /// </summary>
        public bool Release_to_Accounting { get; set; }

        /// <summary>
        /// Gets or sets the revise contract amount.
        /// </summary>
        public bool Revise_Contract_Amount { get; set; }

        /// <summary>
        /// Gets or sets the revised completion date.
        /// </summary>
        public DateTime Revised_Completion_Date { get; set; }

        /// <summary>
        /// Gets or sets the row ID.
        /// </summary>
        public string Row_ID { get; set; }

        /// <summary>
        /// Gets or sets the schedule impact.
        /// </summary>
        public string Schedule_Impact { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        public string Time_Stamp { get; set; }

        /// <summary>
        /// Gets or sets the total price.
        /// </summary>
        public double Total_Price { get; set; }
    }
}
