using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JC Job Extra record, with the fields the services use.
    /// </summary>
    public class JCJobExtra : EntityBaseNotesAndAttachments<JCJobExtraKey>
    {
        /// <summary>The name of the description property (raised when it changes).</summary>
        public const string PROPERTY_DESCRIPTION = "Description";

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }

        /// <summary>Gets or sets the jtd cost.</summary>
        public double JTDCost { get; set; }

        /// <summary>Gets or sets the revised commitment.</summary>
        public double RevisedCommitment { get; set; }

        /// <summary>Gets or sets the total estimate.</summary>
        public double TotalEstimate { get; set; }

        /// <summary>Gets or sets the jtd work billed.</summary>
        public double JTDWorkBilled { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the contract.</summary>
        public string Contract { get; set; }

        /// <summary>Gets or sets the cost at comp.</summary>
        public double CostAtComp { get; set; }

        /// <summary>Gets or sets the cost to comp.</summary>
        public double CostToComp { get; set; }

        /// <summary>Gets or sets the custom total1 total.</summary>
        public double CustomTotal1Total { get; set; }

        /// <summary>Gets or sets the custom total2 total.</summary>
        public double CustomTotal2Total { get; set; }

        /// <summary>Gets or sets the custom total3 total.</summary>
        public double CustomTotal3Total { get; set; }

        /// <summary>Gets or sets the custom total4 total.</summary>
        public double CustomTotal4Total { get; set; }

        /// <summary>Gets or sets the custom total5 total.</summary>
        public double CustomTotal5Total { get; set; }

        /// <summary>Gets or sets the custom total6 total.</summary>
        public double CustomTotal6Total { get; set; }

        /// <summary>Gets or sets the dateof last report.</summary>
        public DateTime? DateofLastReport { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the item.</summary>
        public string Item { get; set; }

        /// <summary>Gets or sets the jtdaprvd contract chgs.</summary>
        public double JTDAprvdContractChgs { get; set; }

        /// <summary>Gets or sets the lmaprvd contract chgs.</summary>
        public double LMAprvdContractChgs { get; set; }

        /// <summary>Gets or sets the lab hrs to comp.</summary>
        public double LabHrsToComp { get; set; }

        /// <summary>Gets or sets the mtdaprvd contract chgs.</summary>
        public double MTDAprvdContractChgs { get; set; }

        /// <summary>Gets or sets the msc ccamt5.</summary>
        public double MscCCAmt5 { get; set; }

        /// <summary>Gets or sets the msc ccamt6.</summary>
        public double MscCCAmt6 { get; set; }

        /// <summary>Gets or sets the msc cat amt1.</summary>
        public double MscCatAmt1 { get; set; }

        /// <summary>Gets or sets the msc cat amt2.</summary>
        public double MscCatAmt2 { get; set; }

        /// <summary>Gets or sets the msc cat amt3.</summary>
        public double MscCatAmt3 { get; set; }

        /// <summary>Gets or sets the msc cat amt4.</summary>
        public double MscCatAmt4 { get; set; }

        /// <summary>Gets or sets the msc extra amt1.</summary>
        public double MscExtraAmt1 { get; set; }

        /// <summary>Gets or sets the msc extra amt2.</summary>
        public double MscExtraAmt2 { get; set; }

        /// <summary>Gets or sets the msc extra amt3.</summary>
        public double MscExtraAmt3 { get; set; }

        /// <summary>Gets or sets the nmaprvd contract chgs.</summary>
        public double NMAprvdContractChgs { get; set; }

        /// <summary>Gets or sets the original contract amount.</summary>
        public double OriginalContractAmount { get; set; }

        /// <summary>Gets or sets the percent complete.</summary>
        public double PercentComplete { get; set; }

        /// <summary>Gets or sets the potential contract changs.</summary>
        public double PotentialContractChangs { get; set; }

        /// <summary>Gets or sets the qtdaprvd contract chgs.</summary>
        public double QTDAprvdContractChgs { get; set; }

        /// <summary>Gets or sets the revised contract amount.</summary>
        public double RevisedContractAmount { get; set; }

        /// <summary>Gets or sets the stored material.</summary>
        public double StoredMaterial { get; set; }

        /// <summary>Gets or sets the submitted contract changs.</summary>
        public double SubmittedContractChangs { get; set; }

        /// <summary>Gets or sets the verbal okay contrct chngs.</summary>
        public double VerbalOkayContrctChngs { get; set; }

        /// <summary>Gets or sets the ytdaprvd contract chgs.</summary>
        public double YTDAprvdContractChgs { get; set; }
    }
}
