using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JC Job Cost Code record, with the fields the services use.
    /// </summary>
    public class JCJobCostCode : EntityBaseNotesAndAttachments<JCJobCostCodeKey>
    {
        /// <summary>Gets or sets the accumulate as.</summary>
        public short AccumulateAs { get; set; }

        /// <summary>Gets or sets the cost account.</summary>
        public string CostAccount { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the cost unit description.</summary>
        public string CostUnitDescription { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the exempt status.</summary>
        public string ExemptStatus { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the group cost code.</summary>
        public bool GroupCostCode { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the jtd cost.</summary>
        public double JTDCost { get; set; }

        /// <summary>Gets or sets the jtd work billed.</summary>
        public double JTDWorkBilled { get; set; }

        /// <summary>Gets or sets the production unit desc.</summary>
        public string ProductionUnitDesc { get; set; }

        /// <summary>Gets or sets the revised commitment.</summary>
        public double RevisedCommitment { get; set; }

        /// <summary>Gets or sets the send costto billings.</summary>
        public string SendCosttoBillings { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }

        /// <summary>Gets or sets the total estimate.</summary>
        public double TotalEstimate { get; set; }

        /// <summary>Gets or sets the use empl work state local.</summary>
        public bool UseEmplWorkStateLocal { get; set; }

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

        /// <summary>Gets or sets the jtdequipment dollars pd.</summary>
        public double JTDEquipmentDollarsPd { get; set; }

        /// <summary>Gets or sets the jtdlabor dollars paid.</summary>
        public double JTDLaborDollarsPaid { get; set; }

        /// <summary>Gets or sets the jtdmat dollars paid.</summary>
        public double JTDMatDollarsPaid { get; set; }

        /// <summary>Gets or sets the jtdother dollars paid.</summary>
        public double JTDOtherDollarsPaid { get; set; }

        /// <summary>Gets or sets the jtdoverhead dollars paid.</summary>
        public double JTDOverheadDollarsPaid { get; set; }

        /// <summary>Gets or sets the jtdretainage held.</summary>
        public double JTDRetainageHeld { get; set; }

        /// <summary>Gets or sets the jtdsub dollars paid.</summary>
        public double JTDSubDollarsPaid { get; set; }

        /// <summary>Gets or sets the lmretainage held.</summary>
        public double LMRetainageHeld { get; set; }

        /// <summary>Gets or sets the lmwork billed.</summary>
        public double LMWorkBilled { get; set; }

        /// <summary>Gets or sets the lab hrs to comp.</summary>
        public double LabHrsToComp { get; set; }

        /// <summary>Gets or sets the mtdretainage held.</summary>
        public double MTDRetainageHeld { get; set; }

        /// <summary>Gets or sets the mtdwork billed.</summary>
        public double MTDWorkBilled { get; set; }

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

        /// <summary>Gets or sets the nmretainage held.</summary>
        public double NMRetainageHeld { get; set; }

        /// <summary>Gets or sets the nmwork billed.</summary>
        public double NMWorkBilled { get; set; }

        /// <summary>Gets or sets the qtdretainage held.</summary>
        public double QTDRetainageHeld { get; set; }

        /// <summary>Gets or sets the qtdwork billed.</summary>
        public double QTDWorkBilled { get; set; }

        /// <summary>Gets or sets the stored material.</summary>
        public double StoredMaterial { get; set; }

        /// <summary>Gets or sets the ytdretainage held.</summary>
        public double YTDRetainageHeld { get; set; }

        /// <summary>Gets or sets the ytdwork billed.</summary>
        public double YTDWorkBilled { get; set; }
    }
}
