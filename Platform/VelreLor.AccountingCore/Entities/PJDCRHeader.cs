using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJDCR Header record, with the fields the services use.
    /// </summary>
    public class PJDCRHeader : EntityBase<PJDCRHeaderKey>
    {
        /// <summary>Gets or sets the actual revenue status.</summary>
        public string Actual_Revenue_Status { get; set; }

        /// <summary>Gets or sets the cc.</summary>
        public string Cc { get; set; }

        /// <summary>Gets or sets the change order index.</summary>
        public double Change_Order_Index { get; set; }

        /// <summary>Gets or sets the change request index.</summary>
        public double Change_Request_Index { get; set; }

        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the estimate path.</summary>
        public string Estimate_Path { get; set; }

        /// <summary>Gets or sets the estimate send date.</summary>
        public DateTime Estimate_Send_Date { get; set; }

        /// <summary>Gets or sets the estimate status.</summary>
        public short Estimate_Status { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double Job_Index { get; set; }

        /// <summary>Gets or sets the links.</summary>
        public string Links { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        public string Notes { get; set; }

        /// <summary>Gets or sets the number.</summary>
        public string Number { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the pricing method.</summary>
        public short Pricing_Method { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the so v send date.</summary>
        public DateTime SoV_Send_Date { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }

        /// <summary>Gets or sets the total estimate.</summary>
        public string Total_Estimate { get; set; }

        /// <summary>Gets or sets the total price.</summary>
        public double Total_Price { get; set; }

        /// <summary>Gets or sets the type.</summary>
        public string Type { get; set; }
    }
}
