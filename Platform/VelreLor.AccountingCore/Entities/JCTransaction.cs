using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JC Transaction record, with the fields the services use.
    /// </summary>
    public class JCTransaction
    {
        /// <summary>Gets or sets the amount.</summary>
        public double Amount { get; set; }

        /// <summary>Gets or sets the amount type.</summary>
        public JCAmountTypes AmountType { get; set; }

        /// <summary>Gets or sets the run.</summary>
        public uint Run { get; set; }

        /// <summary>Gets or sets the sequence.</summary>
        public uint Sequence { get; set; }

        /// <summary>Gets or sets the transaction type.</summary>
        public JCTransactionTypes TransactionType { get; set; }

        /// <summary>Gets or sets the accounting date.</summary>
        public DateTime? AccountingDate { get; set; }

        /// <summary>Gets or sets the addon index.</summary>
        public long Addon_Index { get; set; }

        /// <summary>Gets or sets the applicationof origin.</summary>
        public string ApplicationofOrigin { get; set; }

        /// <summary>Gets or sets the batch.</summary>
        public string Batch { get; set; }

        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the change order index.</summary>
        public double Change_Order_Index { get; set; }

        /// <summary>Gets or sets the change request detail index.</summary>
        public long Change_Request_Detail_Index { get; set; }

        /// <summary>Gets or sets the change request index.</summary>
        public double Change_Request_Index { get; set; }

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

        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the source.</summary>
        public short Source { get; set; }

        /// <summary>Gets or sets the transaction date.</summary>
        public DateTime? TransactionDate { get; set; }

        /// <summary>Gets or sets the unit cost.</summary>
        public double UnitCost { get; set; }

        /// <summary>Gets or sets the units.</summary>
        public double Units { get; set; }
    }
}
