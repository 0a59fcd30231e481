using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJD Add On record, with the fields the services use.
    /// </summary>
    public class PJDAddOn : EntityBase<PJDAddOnKey>
    {
        /// <summary>Gets or sets the addon index.</summary>
        public double Addon_Index { get; set; }

        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the change request index.</summary>
        public double Change_Request_Index { get; set; }

        /// <summary>Gets or sets the contract.</summary>
        public string Contract { get; set; }

        /// <summary>Gets or sets the contract item.</summary>
        public string Contract_Item { get; set; }

        /// <summary>Gets or sets the cost.</summary>
        public double Cost { get; set; }

        /// <summary>Gets or sets the cost base.</summary>
        public double Cost_Base { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string Cost_Code { get; set; }

        /// <summary>Gets or sets the cost percent.</summary>
        public double Cost_Percent { get; set; }

        /// <summary>Gets or sets the cumulate.</summary>
        public bool Cumulate { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the equipment.</summary>
        public bool Equipment { get; set; }

        /// <summary>Gets or sets the est last sent status.</summary>
        public short Est_Last_Sent_Status { get; set; }

        /// <summary>Gets or sets the exclude from contract.</summary>
        public string Exclude_From_Contract { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double Job_Index { get; set; }

        /// <summary>Gets or sets the labor.</summary>
        public bool Labor { get; set; }

        /// <summary>Gets or sets the material.</summary>
        public bool Material { get; set; }

        /// <summary>Gets or sets the other.</summary>
        public bool Other { get; set; }

        /// <summary>Gets or sets the overhead.</summary>
        public bool Overhead { get; set; }

        /// <summary>Gets or sets the price.</summary>
        public double Price { get; set; }

        /// <summary>Gets or sets the price base.</summary>
        public double Price_Base { get; set; }

        /// <summary>Gets or sets the price percent.</summary>
        public double Price_Percent { get; set; }

        /// <summary>Gets or sets the sequence.</summary>
        public double Sequence { get; set; }

        /// <summary>Gets or sets the sov last sent status.</summary>
        public short SOV_Last_Sent_Status { get; set; }

        /// <summary>Gets or sets the subcontract.</summary>
        public bool Subcontract { get; set; }

        /// <summary>Gets or sets the type.</summary>
        public short Type { get; set; }

        /// <summary>Gets or sets the user amount.</summary>
        public bool User_Amount { get; set; }

        /// <summary>Gets or sets the user base.</summary>
        public string User_Base { get; set; }

        /// <summary>Gets or sets the user cost amount.</summary>
        public bool User_Cost_Amount { get; set; }

        /// <summary>Gets or sets the user cost base.</summary>
        public string User_Cost_Base { get; set; }
    }
}
