using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Change Request Total record, with the fields the services use.
    /// </summary>
    public class PJChangeRequestTotal : EntityBase<PJChangeRequestTotalKey>
    {
        /// <summary>Gets or sets the change request index.</summary>
        public double Change_Request_Index { get; set; }

        /// <summary>Gets or sets the total addon cost.</summary>
        public double Total_Addon_Cost { get; set; }

        /// <summary>Gets or sets the total addon price.</summary>
        public double Total_Addon_Price { get; set; }

        /// <summary>Gets or sets the total cost.</summary>
        public double Total_Cost { get; set; }

        /// <summary>Gets or sets the total price.</summary>
        public double Total_Price { get; set; }

        /// <summary>Gets or sets the subtotal cost.</summary>
        public double Subtotal_Cost { get; set; }

        /// <summary>Gets or sets the subtotal price.</summary>
        public double Subtotal_Price { get; set; }

        /// <summary>Gets or sets the total equipment cost.</summary>
        public double Total_Equipment_Cost { get; set; }

        /// <summary>Gets or sets the total equipment price.</summary>
        public double Total_Equipment_Price { get; set; }

        /// <summary>Gets or sets the total labor cost.</summary>
        public double Total_Labor_Cost { get; set; }

        /// <summary>Gets or sets the total labor price.</summary>
        public double Total_Labor_Price { get; set; }

        /// <summary>Gets or sets the total material cost.</summary>
        public double Total_Material_Cost { get; set; }

        /// <summary>Gets or sets the total material price.</summary>
        public double Total_Material_Price { get; set; }

        /// <summary>Gets or sets the total other cost.</summary>
        public double Total_Other_Cost { get; set; }

        /// <summary>Gets or sets the total other price.</summary>
        public double Total_Other_Price { get; set; }

        /// <summary>Gets or sets the total overhead cost.</summary>
        public double Total_Overhead_Cost { get; set; }

        /// <summary>Gets or sets the total overhead price.</summary>
        public double Total_Overhead_Price { get; set; }

        /// <summary>Gets or sets the total subcontract cost.</summary>
        public double Total_Subcontract_Cost { get; set; }

        /// <summary>Gets or sets the total subcontract price.</summary>
        public double Total_Subcontract_Price { get; set; }
    }
}
