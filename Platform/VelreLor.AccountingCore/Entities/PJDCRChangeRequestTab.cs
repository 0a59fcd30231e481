using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJDCR Change Request Tab record, with the fields the services use.
    /// </summary>
    public class PJDCRChangeRequestTab : EntityBase<PJDCRChangeRequestTabKey>
    {
        /// <summary>Gets or sets the actual revenue status.</summary>
        public string Actual_Revenue_Status { get; set; }

        /// <summary>Gets or sets the approved price.</summary>
        public double Approved_Price { get; set; }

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

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the links.</summary>
        public string Links { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        public string Notes { get; set; }

        /// <summary>Gets or sets the number.</summary>
        public string Number { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the preapproved rev status.</summary>
        public string Preapproved_Rev_Status { get; set; }

        /// <summary>Gets or sets the prelink est sent date.</summary>
        public DateTime Prelink_Est_Sent_Date { get; set; }

        /// <summary>Gets or sets the prelink status.</summary>
        public string Prelink_Status { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the schedule impact.</summary>
        public string Schedule_Impact { get; set; }

        /// <summary>Gets or sets the scope.</summary>
        public string Scope { get; set; }

        /// <summary>Gets or sets the source type.</summary>
        public string Source_Type { get; set; }

        /// <summary>Gets or sets the source type number.</summary>
        public string Source_Type_Number { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }

        /// <summary>Gets or sets the type.</summary>
        public string Type { get; set; }
    }
}
