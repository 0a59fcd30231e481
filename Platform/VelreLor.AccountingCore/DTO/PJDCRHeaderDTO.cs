using System;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJDCR header DTO.
    /// </summary>
    public class PJDCRHeaderDTO
    {
        /// <summary>
        /// Gets or sets the actual revenue status.
        /// </summary>
        public string Actual_Revenue_Status { get; set; }

        /// <summary>
        /// Gets or sets the allow approved CR editing.
        /// </summary>
        public bool AllowApprovedCREditing { get; set; }

        /// <summary>
        /// Gets or sets the cc.
        /// </summary>
        public string Cc { get; set; }

        /// <summary>
        /// Gets or sets the change order index.
        /// </summary>
        public double Change_Order_Index { get; set; }

        /// <summary>
        /// Gets or sets the change request index.
        /// </summary>
        public double Change_Request_Index { get; set; }

        /// <summary>
        /// Gets or sets the CR linked to change order.
        /// </summary>
        public bool CRLinkedToChangeOrder { get; set; }

        /// <summary>
        /// Gets or sets the CR status approved.
        /// </summary>
        public bool CRStatusApproved { get; set; }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the date time stamp.
        /// </summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the estimate path.
        /// </summary>
        public string Estimate_Path { get; set; }

        /// <summary>
        /// Gets or sets the estimate send date.
        /// </summary>
        public DateTime Estimate_Send_Date { get; set; }

        /// <summary>
        /// Gets or sets the estimate status.
        /// </summary>
        public string Estimate_Status { get; set; }

        /// <summary>
        /// Gets or sets the estimates sent to job cost.
        /// </summary>
        public bool EstimatesSentToJobCost { get; set; }

        /// <summary>
        /// Gets or sets the job.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public double Job_Index { get; set; }

        /// <summary>
        /// Gets or sets the job name.
        /// </summary>
        public string Job_Name { get; set; }

        /// <summary>
        /// Gets or sets the links.
        /// </summary>
        public string Links { get; set; }

        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// Gets or sets the operator stamp.
        /// </summary>
        public string Operator_Stamp { get; set; }

        /// <summary>
        /// Gets or sets the pricing method.
        /// </summary>
        public short Pricing_Method { get; set; }

        /// <summary>
        /// Gets or sets the primary key.
        /// </summary>
        public PJDCRHeaderKey PrimaryKey { get; set; }

        /// <summary>
        /// Gets or sets the row ID.
        /// </summary>
        public string Row_ID { get; set; }

        /// <summary>
        /// Gets or sets the row version.
        /// </summary>
        public string Row_Version { get; set; }

        /// <summary>
        /// Gets or sets the so v send date.
        /// </summary>
        public DateTime SoV_Send_Date { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the total estimate.
        /// </summary>
        public string Total_Estimate { get; set; }

        /// <summary>
        /// Gets or sets the total price.
        /// </summary>
        public double Total_Price { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public string Type { get; set; }
    }
}
