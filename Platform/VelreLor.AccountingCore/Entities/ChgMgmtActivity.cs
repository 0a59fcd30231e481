using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Chg Mgmt Activity record as the services use it.
    /// </summary>
    public class ChgMgmtActivity
    {
        /// <summary>Gets or sets the activity type.</summary>
        public ActivityTypeEnum ActivityType { get; set; }

        /// <summary>Gets or sets the amount.</summary>
        public double Amount { get; set; }

        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the change mgmt ref1.</summary>
        public string ChangeMgmtRef1 { get; set; }

        /// <summary>Gets or sets the change mgmt ref2.</summary>
        public string ChangeMgmtRef2 { get; set; }

        /// <summary>Gets or sets the change mgmt url.</summary>
        public string ChangeMgmtURL { get; set; }

        /// <summary>Gets or sets the contract.</summary>
        public string Contract { get; set; }

        /// <summary>Gets or sets the contract item.</summary>
        public string ContractItem { get; set; }

        /// <summary>Gets or sets the contract price type.</summary>
        public ContractPriceTypeEnum ContractPriceType { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the transaction date.</summary>
        public DateTime TransactionDate { get; set; }

        /// <summary>Gets or sets the unit cost.</summary>
        public double UnitCost { get; set; }

        /// <summary>Gets or sets the units.</summary>
        public double Units { get; set; }

        /// <summary>Gets or sets the warnings and information.</summary>
        public MessageContainer WarningsAndInformation { get; set; }

        /// <summary>
        /// The activity types of a change management activity; Blank is the default (not chosen by the user).
        /// </summary>
        public enum ActivityTypeEnum
        {
            /// <summary>Blank.</summary>
            Blank,
        }

        /// <summary>
        /// The contract price types of a change management activity; Blank is the default (not chosen by the user).
        /// </summary>
        public enum ContractPriceTypeEnum
        {
            /// <summary>Blank.</summary>
            Blank,
            /// <summary>Zero.</summary>
            Zero,
        }
    }
}
