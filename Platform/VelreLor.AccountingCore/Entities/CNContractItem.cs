using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The CN Contract Item record, with the fields the services use.
    /// </summary>
    public class CNContractItem : EntityBase<CNContractItemKey>
    {
        /// <summary>Gets or sets the account prefix.</summary>
        public string AccountPrefix { get; set; }

        /// <summary>Gets or sets the accounts receivable accnt.</summary>
        public string AccountsReceivableAccnt { get; set; }

        /// <summary>Gets or sets the approval date.</summary>
        public DateTime ApprovalDate { get; set; }

        /// <summary>Gets or sets the bill commitment.</summary>
        public string BillCommitment { get; set; }

        /// <summary>Gets or sets the billing type.</summary>
        public byte BillingType { get; set; }

        /// <summary>Gets or sets the contract.</summary>
        public string Contract { get; set; }

        /// <summary>Gets or sets the contract item.</summary>
        public string ContractItem { get; set; }

        /// <summary>Gets or sets the customer.</summary>
        public string Customer { get; set; }

        /// <summary>Gets or sets the default revenue account.</summary>
        public string DefaultRevenueAccount { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the exempt status equipment.</summary>
        public string ExemptStatusEquipment { get; set; }

        /// <summary>Gets or sets the exempt status labor.</summary>
        public string ExemptStatusLabor { get; set; }

        /// <summary>Gets or sets the exempt status material.</summary>
        public string ExemptStatusMaterial { get; set; }

        /// <summary>Gets or sets the exempt status other.</summary>
        public string ExemptStatusOther { get; set; }

        /// <summary>Gets or sets the exempt status overhead.</summary>
        public string ExemptStatusOverhead { get; set; }

        /// <summary>Gets or sets the exempt status subcontract.</summary>
        public string ExemptStatusSubcontract { get; set; }

        /// <summary>Gets or sets the exempt status total billd.</summary>
        public string ExemptStatusTotalBilld { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the finance charge type.</summary>
        public int FinanceChargeType { get; set; }

        /// <summary>Gets or sets the format.</summary>
        public string Format { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the markup table.</summary>
        public string MarkupTable { get; set; }

        /// <summary>Gets or sets the origin.</summary>
        public int Origin { get; set; }

        /// <summary>Gets or sets the rate table equipment.</summary>
        public string RateTableEquipment { get; set; }

        /// <summary>Gets or sets the rate table labor.</summary>
        public string RateTableLabor { get; set; }

        /// <summary>Gets or sets the rate table material.</summary>
        public string RateTableMaterial { get; set; }

        /// <summary>Gets or sets the rate table other.</summary>
        public string RateTableOther { get; set; }

        /// <summary>Gets or sets the rate table overhead.</summary>
        public string RateTableOverhead { get; set; }

        /// <summary>Gets or sets the rate table subcontract.</summary>
        public string RateTableSubcontract { get; set; }

        /// <summary>Gets or sets the retainage percent.</summary>
        public double RetainagePercent { get; set; }

        /// <summary>Gets or sets the retainage receivabl accnt.</summary>
        public string RetainageReceivablAccnt { get; set; }

        /// <summary>Gets or sets the revenue account equipment.</summary>
        public string RevenueAccountEquipment { get; set; }

        /// <summary>Gets or sets the revenue account labor.</summary>
        public string RevenueAccountLabor { get; set; }

        /// <summary>Gets or sets the revenue account material.</summary>
        public string RevenueAccountMaterial { get; set; }

        /// <summary>Gets or sets the revenue account other.</summary>
        public string RevenueAccountOther { get; set; }

        /// <summary>Gets or sets the revenue account overhead.</summary>
        public string RevenueAccountOverhead { get; set; }

        /// <summary>Gets or sets the revenue account subcntrct.</summary>
        public string RevenueAccountSubcntrct { get; set; }

        /// <summary>Gets or sets the send costto billing.</summary>
        public string SendCosttoBilling { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }

        /// <summary>Gets or sets the tax group equipment.</summary>
        public string TaxGroupEquipment { get; set; }

        /// <summary>Gets or sets the tax group labor.</summary>
        public string TaxGroupLabor { get; set; }

        /// <summary>Gets or sets the tax group materials.</summary>
        public string TaxGroupMaterials { get; set; }

        /// <summary>Gets or sets the tax group other.</summary>
        public string TaxGroupOther { get; set; }

        /// <summary>Gets or sets the tax group overhead.</summary>
        public string TaxGroupOverhead { get; set; }

        /// <summary>Gets or sets the tax group subcontractor.</summary>
        public string TaxGroupSubcontractor { get; set; }

        /// <summary>Gets or sets the tax group total billed.</summary>
        public double TaxGroupTotalBilled { get; set; }

        /// <summary>Gets or sets the typeof salary cost.</summary>
        public double TypeofSalaryCost { get; set; }

        /// <summary>Gets or sets the unit price.</summary>
        public double UnitPrice { get; set; }
    }
}
