using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJD Commitment Change Order Detail record, with the fields the services use.
    /// </summary>
    public class PJDCommitmentChangeOrderDetail : EntityBase<PJDCommitmentChangeOrderDetailKey>
    {
        /// <summary>Gets or sets the amount.</summary>
        public double Amount { get; set; }

        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the change request detail index.</summary>
        public double Change_Request_Detail_Index { get; set; }

        /// <summary>Gets or sets the commitment.</summary>
        public string Commitment { get; set; }

        /// <summary>Gets or sets the commitment co detail index.</summary>
        public double Commitment_CO_Detail_Index { get; set; }

        /// <summary>Gets or sets the commitment co index.</summary>
        public double Commitment_CO_Index { get; set; }

        /// <summary>Gets or sets the commitment item.</summary>
        public ushort Commitment_Item { get; set; }

        /// <summary>Gets or sets the commitment item index.</summary>
        public double Commitment_Item_Index { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string Cost_Code { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the pre tax amount.</summary>
        public double Pre_Tax_Amount { get; set; }

        /// <summary>Gets or sets the tax.</summary>
        public double Tax { get; set; }

        /// <summary>Gets or sets the tax group.</summary>
        public string Tax_Group { get; set; }

        /// <summary>Gets or sets the unit cost.</summary>
        public double Unit_Cost { get; set; }

        /// <summary>Gets or sets the unit description.</summary>
        public string Unit_Description { get; set; }

        /// <summary>Gets or sets the units.</summary>
        public double Units { get; set; }

        /// <summary>Gets or sets the user amount.</summary>
        public bool User_Amount { get; set; }

        /// <summary>Gets or sets the user pre tax amount.</summary>
        public bool User_Pre_Tax_Amount { get; set; }

        /// <summary>Gets or sets the ccod m amount.</summary>
        public double CCOD_M_Amount { get; set; }

        /// <summary>Gets or sets the ccod misc.</summary>
        public string CCOD_Misc { get; set; }

        /// <summary>Gets or sets the ccod misc date.</summary>
        public DateTime CCOD_Misc_Date { get; set; }

        /// <summary>Gets or sets the ccod misc list.</summary>
        public string CCOD_Misc_List { get; set; }

        /// <summary>Gets or sets the ccod misc text.</summary>
        public string CCOD_Misc_Text { get; set; }

        /// <summary>Gets or sets the change order index.</summary>
        public double Change_Order_Index { get; set; }

        /// <summary>Gets or sets the change request index.</summary>
        public double Change_Request_Index { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double Job_Index { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the price date.</summary>
        public DateTime Price_Date { get; set; }

        /// <summary>Gets or sets the reason.</summary>
        public string Reason { get; set; }

        /// <summary>Gets or sets the reference no.</summary>
        public string Reference_No { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the source number.</summary>
        public string Source_Number { get; set; }

        /// <summary>Gets or sets the source type.</summary>
        public string Source_Type { get; set; }
    }
}
