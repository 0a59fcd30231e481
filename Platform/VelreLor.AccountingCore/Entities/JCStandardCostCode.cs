using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JC Standard Cost Code record, with the fields the services use.
    /// </summary>
    public class JCStandardCostCode
    {
        /// <summary>Gets or sets the accumulate as.</summary>
        public short AccumulateAs { get; set; }

        /// <summary>Gets or sets the category1.</summary>
        public string Category1 { get; set; }

        /// <summary>Gets or sets the category10.</summary>
        public string Category10 { get; set; }

        /// <summary>Gets or sets the category11.</summary>
        public string Category11 { get; set; }

        /// <summary>Gets or sets the category12.</summary>
        public string Category12 { get; set; }

        /// <summary>Gets or sets the category2.</summary>
        public string Category2 { get; set; }

        /// <summary>Gets or sets the category3.</summary>
        public string Category3 { get; set; }

        /// <summary>Gets or sets the category4.</summary>
        public string Category4 { get; set; }

        /// <summary>Gets or sets the category5.</summary>
        public string Category5 { get; set; }

        /// <summary>Gets or sets the category6.</summary>
        public string Category6 { get; set; }

        /// <summary>Gets or sets the category7.</summary>
        public string Category7 { get; set; }

        /// <summary>Gets or sets the category8.</summary>
        public string Category8 { get; set; }

        /// <summary>Gets or sets the category9.</summary>
        public string Category9 { get; set; }

        /// <summary>Gets or sets the cost account a.</summary>
        public string CostAccountA { get; set; }

        /// <summary>Gets or sets the cost account b.</summary>
        public string CostAccountB { get; set; }

        /// <summary>Gets or sets the cost account c.</summary>
        public string CostAccountC { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the cost unit description.</summary>
        public string CostUnitDescription { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the exempt status.</summary>
        public string ExemptStatus { get; set; }

        /// <summary>Gets or sets the group cost code.</summary>
        public bool GroupCostCode { get; set; }

        /// <summary>Gets or sets the production unit desc.</summary>
        public string ProductionUnitDesc { get; set; }

        /// <summary>Gets or sets the send costto billings.</summary>
        public string SendCosttoBillings { get; set; }

        /// <summary>Gets or sets the unit description1.</summary>
        public string UnitDescription1 { get; set; }

        /// <summary>Gets or sets the unit description10.</summary>
        public string UnitDescription10 { get; set; }

        /// <summary>Gets or sets the unit description11.</summary>
        public string UnitDescription11 { get; set; }

        /// <summary>Gets or sets the unit description12.</summary>
        public string UnitDescription12 { get; set; }

        /// <summary>Gets or sets the unit description2.</summary>
        public string UnitDescription2 { get; set; }

        /// <summary>Gets or sets the unit description3.</summary>
        public string UnitDescription3 { get; set; }

        /// <summary>Gets or sets the unit description4.</summary>
        public string UnitDescription4 { get; set; }

        /// <summary>Gets or sets the unit description5.</summary>
        public string UnitDescription5 { get; set; }

        /// <summary>Gets or sets the unit description6.</summary>
        public string UnitDescription6 { get; set; }

        /// <summary>Gets or sets the unit description7.</summary>
        public string UnitDescription7 { get; set; }

        /// <summary>Gets or sets the unit description8.</summary>
        public string UnitDescription8 { get; set; }

        /// <summary>Gets or sets the unit description9.</summary>
        public string UnitDescription9 { get; set; }

        /// <summary>Gets or sets the use employee work state.</summary>
        public bool UseEmployeeWorkState { get; set; }
    }
}
