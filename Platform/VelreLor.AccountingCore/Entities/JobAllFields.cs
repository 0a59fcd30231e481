using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The Job All Fields record, with the fields the services use.
    /// </summary>
    public class JobAllFields : EntityBaseNotesAndAttachments<string>
    {
        /// <summary>Gets or sets the billing method.</summary>
        public short BillingMethod { get; set; }

        /// <summary>Gets or sets the use pj change management.</summary>
        public bool UsePJChangeManagement { get; set; }

        /// <summary>Gets or sets the extras.</summary>
        public short Extras { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }

        /// <summary>Gets or sets the apbank account.</summary>
        public string APBankAccount { get; set; }

        /// <summary>Gets or sets the address1.</summary>
        public string Address1 { get; set; }

        /// <summary>Gets or sets the address2.</summary>
        public string Address2 { get; set; }

        /// <summary>Gets or sets the approval id.</summary>
        public string ApprovalID { get; set; }

        /// <summary>Gets or sets the billto address1.</summary>
        public string BilltoAddress1 { get; set; }

        /// <summary>Gets or sets the billto address2.</summary>
        public string BilltoAddress2 { get; set; }

        /// <summary>Gets or sets the billto zipcode.</summary>
        public string BilltoZIPCode { get; set; }

        /// <summary>Gets or sets the billtocity.</summary>
        public string Billtocity { get; set; }

        /// <summary>Gets or sets the billtostate.</summary>
        public string Billtostate { get; set; }

        /// <summary>Gets or sets the city.</summary>
        public string City { get; set; }

        /// <summary>Gets or sets the contract date.</summary>
        public DateTime? ContractDate { get; set; }

        /// <summary>Gets or sets the contract type.</summary>
        public string ContractType { get; set; }

        /// <summary>Gets or sets the cost account.</summary>
        public string CostAccount { get; set; }

        /// <summary>Gets or sets the cost account group.</summary>
        public short CostAccountGroup { get; set; }

        /// <summary>Gets or sets the cost account prefix.</summary>
        public string CostAccountPrefix { get; set; }

        /// <summary>Gets or sets the costof sales account.</summary>
        public string CostofSalesAccount { get; set; }

        /// <summary>Gets or sets the customer.</summary>
        public string Customer { get; set; }

        /// <summary>Gets or sets the customer address1.</summary>
        public string CustomerAddress1 { get; set; }

        /// <summary>Gets or sets the customer address2.</summary>
        public string CustomerAddress2 { get; set; }

        /// <summary>Gets or sets the customer city.</summary>
        public string CustomerCity { get; set; }

        /// <summary>Gets or sets the customer contact1.</summary>
        public string CustomerContact1 { get; set; }

        /// <summary>Gets or sets the customer contact2.</summary>
        public string CustomerContact2 { get; set; }

        /// <summary>Gets or sets the customer fax number.</summary>
        public string CustomerFaxNumber { get; set; }

        /// <summary>Gets or sets the customer name.</summary>
        public string CustomerName { get; set; }

        /// <summary>Gets or sets the customer phone1.</summary>
        public string CustomerPhone1 { get; set; }

        /// <summary>Gets or sets the customer phone2.</summary>
        public string CustomerPhone2 { get; set; }

        /// <summary>Gets or sets the customer state.</summary>
        public string CustomerState { get; set; }

        /// <summary>Gets or sets the customer zipcode.</summary>
        public string CustomerZIPCode { get; set; }

        /// <summary>Gets or sets the equipment tax group.</summary>
        public string EquipmentTaxGroup { get; set; }

        /// <summary>Gets or sets the fax phone number.</summary>
        public string FaxPhoneNumber { get; set; }

        /// <summary>Gets or sets the labor tax group.</summary>
        public string LaborTaxGroup { get; set; }

        /// <summary>Gets or sets the material tax group.</summary>
        public string MaterialTaxGroup { get; set; }

        /// <summary>Gets or sets the misc phone number.</summary>
        public string MiscPhoneNumber { get; set; }

        /// <summary>Gets or sets the misc title1.</summary>
        public string MiscTitle1 { get; set; }

        /// <summary>Gets or sets the misc title2.</summary>
        public string MiscTitle2 { get; set; }

        /// <summary>Gets or sets the misc title3.</summary>
        public string MiscTitle3 { get; set; }

        /// <summary>Gets or sets the misc title4.</summary>
        public string MiscTitle4 { get; set; }

        /// <summary>Gets or sets the on hold.</summary>
        public bool OnHold { get; set; }

        /// <summary>Gets or sets the other tax group.</summary>
        public string OtherTaxGroup { get; set; }

        /// <summary>Gets or sets the overhead tax group.</summary>
        public string OverheadTaxGroup { get; set; }

        /// <summary>Gets or sets the owner contract id.</summary>
        public string OwnerContractID { get; set; }

        /// <summary>Gets or sets the project manager.</summary>
        public string ProjectManager { get; set; }

        /// <summary>Gets or sets the project manager email.</summary>
        public string ProjectManagerEmail { get; set; }

        /// <summary>Gets or sets the retainage percent jretpct.</summary>
        public double RetainagePercentJRETPCT { get; set; }

        /// <summary>Gets or sets the revenue account jrevacc.</summary>
        public string RevenueAccountJREVACC { get; set; }

        /// <summary>Gets or sets the revenue recog method.</summary>
        public short RevenueRecogMethod { get; set; }

        /// <summary>Gets or sets the security id.</summary>
        public string SecurityID { get; set; }

        /// <summary>Gets or sets the site phone number.</summary>
        public string SitePhoneNumber { get; set; }

        /// <summary>Gets or sets the size.</summary>
        public uint Size { get; set; }

        /// <summary>Gets or sets the state.</summary>
        public string State { get; set; }

        /// <summary>Gets or sets the subcontract tax group.</summary>
        public string SubcontractTaxGroup { get; set; }

        /// <summary>Gets or sets the superintendent email.</summary>
        public string SuperintendentEmail { get; set; }

        /// <summary>Gets or sets the type.</summary>
        public string Type { get; set; }

        /// <summary>Gets or sets the unit description.</summary>
        public string UnitDescription { get; set; }

        /// <summary>Gets or sets the user def key1.</summary>
        public string UserDefKey1 { get; set; }

        /// <summary>Gets or sets the user def key2.</summary>
        public string UserDefKey2 { get; set; }

        /// <summary>Gets or sets the zipcode.</summary>
        public string ZIPCode { get; set; }
    }
}
