using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The GL Prefix record, with the fields the services use.
    /// </summary>
    public class GLPrefix
    {
        /// <summary>Gets or sets the fiscal entity level.</summary>
        public short FiscalEntityLevel { get; set; }

        /// <summary>Gets or sets the primary key.</summary>
        public string PrimaryKey { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the intercompany payable.</summary>
        public string IntercompanyPayable { get; set; }

        /// <summary>Gets or sets the intercompany receivable.</summary>
        public string IntercompanyReceivable { get; set; }

        /// <summary>Gets or sets the fiscal ending date.</summary>
        public DateTime? FiscalEndingDate { get; set; }

        /// <summary>Gets or sets the period ending date.</summary>
        public DateTime? PeriodEndingDate { get; set; }

        /// <summary>Gets or sets the apbank.</summary>
        public string APBank { get; set; }

        /// <summary>Gets or sets the approval.</summary>
        public string Approval { get; set; }

        /// <summary>Gets or sets the australian business number.</summary>
        public string AustralianBusinessNumber { get; set; }

        /// <summary>Gets or sets the balance sheet level.</summary>
        public short BalanceSheetLevel { get; set; }

        /// <summary>Gets or sets the federal id.</summary>
        public string FederalID { get; set; }

        /// <summary>Gets or sets the foreign entity.</summary>
        public bool ForeignEntity { get; set; }

        /// <summary>Gets or sets the address1.</summary>
        public string Address1 { get; set; }

        /// <summary>Gets or sets the address2.</summary>
        public string Address2 { get; set; }

        /// <summary>Gets or sets the city.</summary>
        public string City { get; set; }

        /// <summary>Gets or sets the state.</summary>
        public string State { get; set; }

        /// <summary>Gets or sets the zipcode.</summary>
        public string ZIPCode { get; set; }

        /// <summary>Gets or sets the phone number.</summary>
        public string PhoneNumber { get; set; }

        /// <summary>Gets or sets the security id.</summary>
        public string SecurityID { get; set; }

        /// <summary>Gets or sets the using13 periods.</summary>
        public bool Using13Periods { get; set; }

        /// <summary>Gets or sets the period end12 yrs ago.</summary>
        public DateTime? PeriodEnd12YrsAgo { get; set; }

        /// <summary>Gets or sets the period end22 yrs ago.</summary>
        public DateTime? PeriodEnd22YrsAgo { get; set; }

        /// <summary>Gets or sets the period end32 yrs ago.</summary>
        public DateTime? PeriodEnd32YrsAgo { get; set; }

        /// <summary>Gets or sets the period end42 yrs ago.</summary>
        public DateTime? PeriodEnd42YrsAgo { get; set; }

        /// <summary>Gets or sets the period end52 yrs ago.</summary>
        public DateTime? PeriodEnd52YrsAgo { get; set; }

        /// <summary>Gets or sets the period end62 yrs ago.</summary>
        public DateTime? PeriodEnd62YrsAgo { get; set; }

        /// <summary>Gets or sets the period end72 yrs ago.</summary>
        public DateTime? PeriodEnd72YrsAgo { get; set; }

        /// <summary>Gets or sets the period end82 yrs ago.</summary>
        public DateTime? PeriodEnd82YrsAgo { get; set; }

        /// <summary>Gets or sets the period end92 yrs ago.</summary>
        public DateTime? PeriodEnd92YrsAgo { get; set; }

        /// <summary>Gets or sets the period end102 yrs ago.</summary>
        public DateTime? PeriodEnd102YrsAgo { get; set; }

        /// <summary>Gets or sets the period end112 yrs ago.</summary>
        public DateTime? PeriodEnd112YrsAgo { get; set; }

        /// <summary>Gets or sets the period end122 yrs ago.</summary>
        public DateTime? PeriodEnd122YrsAgo { get; set; }

        /// <summary>Gets or sets the period end132 yrs ago.</summary>
        public DateTime? PeriodEnd132YrsAgo { get; set; }

        /// <summary>Gets or sets the period end11 yr ago.</summary>
        public DateTime? PeriodEnd11YrAgo { get; set; }

        /// <summary>Gets or sets the period end21 yr ago.</summary>
        public DateTime? PeriodEnd21YrAgo { get; set; }

        /// <summary>Gets or sets the period end31 yr ago.</summary>
        public DateTime? PeriodEnd31YrAgo { get; set; }

        /// <summary>Gets or sets the period end41 yr ago.</summary>
        public DateTime? PeriodEnd41YrAgo { get; set; }

        /// <summary>Gets or sets the period end51 yr ago.</summary>
        public DateTime? PeriodEnd51YrAgo { get; set; }

        /// <summary>Gets or sets the period end61 yr ago.</summary>
        public DateTime? PeriodEnd61YrAgo { get; set; }

        /// <summary>Gets or sets the period end71 yr ago.</summary>
        public DateTime? PeriodEnd71YrAgo { get; set; }

        /// <summary>Gets or sets the period end81 yr ago.</summary>
        public DateTime? PeriodEnd81YrAgo { get; set; }

        /// <summary>Gets or sets the period end91 yr ago.</summary>
        public DateTime? PeriodEnd91YrAgo { get; set; }

        /// <summary>Gets or sets the period end101 yr ago.</summary>
        public DateTime? PeriodEnd101YrAgo { get; set; }

        /// <summary>Gets or sets the period end111 yr ago.</summary>
        public DateTime? PeriodEnd111YrAgo { get; set; }

        /// <summary>Gets or sets the period end121 yr ago.</summary>
        public DateTime? PeriodEnd121YrAgo { get; set; }

        /// <summary>Gets or sets the period end131 yr ago.</summary>
        public DateTime? PeriodEnd131YrAgo { get; set; }

        /// <summary>Gets or sets the period end1 current.</summary>
        public DateTime? PeriodEnd1Current { get; set; }

        /// <summary>Gets or sets the period end2 current.</summary>
        public DateTime? PeriodEnd2Current { get; set; }

        /// <summary>Gets or sets the period end3 current.</summary>
        public DateTime? PeriodEnd3Current { get; set; }

        /// <summary>Gets or sets the period end4 current.</summary>
        public DateTime? PeriodEnd4Current { get; set; }

        /// <summary>Gets or sets the period end5 current.</summary>
        public DateTime? PeriodEnd5Current { get; set; }

        /// <summary>Gets or sets the period end6 current.</summary>
        public DateTime? PeriodEnd6Current { get; set; }

        /// <summary>Gets or sets the period end7 current.</summary>
        public DateTime? PeriodEnd7Current { get; set; }

        /// <summary>Gets or sets the period end8 current.</summary>
        public DateTime? PeriodEnd8Current { get; set; }

        /// <summary>Gets or sets the period end9 current.</summary>
        public DateTime? PeriodEnd9Current { get; set; }

        /// <summary>Gets or sets the period end10 current.</summary>
        public DateTime? PeriodEnd10Current { get; set; }

        /// <summary>Gets or sets the period end11 current.</summary>
        public DateTime? PeriodEnd11Current { get; set; }

        /// <summary>Gets or sets the period end12 current.</summary>
        public DateTime? PeriodEnd12Current { get; set; }

        /// <summary>Gets or sets the period end13 current.</summary>
        public DateTime? PeriodEnd13Current { get; set; }

        /// <summary>Gets or sets the period end1 future.</summary>
        public DateTime? PeriodEnd1Future { get; set; }

        /// <summary>Gets or sets the period end2 future.</summary>
        public DateTime? PeriodEnd2Future { get; set; }

        /// <summary>Gets or sets the period end3 future.</summary>
        public DateTime? PeriodEnd3Future { get; set; }

        /// <summary>Gets or sets the period end4 future.</summary>
        public DateTime? PeriodEnd4Future { get; set; }

        /// <summary>Gets or sets the period end5 future.</summary>
        public DateTime? PeriodEnd5Future { get; set; }

        /// <summary>Gets or sets the period end6 future.</summary>
        public DateTime? PeriodEnd6Future { get; set; }

        /// <summary>Gets or sets the period end7 future.</summary>
        public DateTime? PeriodEnd7Future { get; set; }

        /// <summary>Gets or sets the period end8 future.</summary>
        public DateTime? PeriodEnd8Future { get; set; }

        /// <summary>Gets or sets the period end9 future.</summary>
        public DateTime? PeriodEnd9Future { get; set; }

        /// <summary>Gets or sets the period end10 future.</summary>
        public DateTime? PeriodEnd10Future { get; set; }

        /// <summary>Gets or sets the period end11 future.</summary>
        public DateTime? PeriodEnd11Future { get; set; }

        /// <summary>Gets or sets the period end12 future.</summary>
        public DateTime? PeriodEnd12Future { get; set; }

        /// <summary>Gets or sets the period end13 future.</summary>
        public DateTime? PeriodEnd13Future { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the links.</summary>
        public string Links { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        public string Notes { get; set; }
    }
}
