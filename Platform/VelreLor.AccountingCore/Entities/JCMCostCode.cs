using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JCM Cost Code record, with the fields the services use (the cost code metadata names them all).
    /// </summary>
    public class JCMCostCode : EntityBase<JCMCostCodeKey>
    {
        /// <summary>Gets or sets the accumulate as.</summary>
        public JCMAccumulateAs AccumulateAs { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the actual complete date.</summary>
        public DateTime? ActualCompleteDate { get; set; }

        /// <summary>Gets or sets the actual start date.</summary>
        public DateTime? ActualStartDate { get; set; }

        /// <summary>Gets or sets the approved commitment chngs.</summary>
        public double ApprovedCommitmentChngs { get; set; }

        /// <summary>Gets or sets the approved est unit changes.</summary>
        public double ApprovedEstUnitChanges { get; set; }

        /// <summary>Gets or sets the apprvd prodctn unit chgs.</summary>
        public double ApprvdProdctnUnitChgs { get; set; }

        /// <summary>Gets or sets the billing item memo.</summary>
        public string BillingItemMemo { get; set; }

        /// <summary>Gets or sets the bought out.</summary>
        public bool BoughtOut { get; set; }

        /// <summary>Gets or sets the commitment invcd eqpmnt.</summary>
        public double CommitmentInvcdEqpmnt { get; set; }

        /// <summary>Gets or sets the commitment invced matrl.</summary>
        public double CommitmentInvcedMatrl { get; set; }

        /// <summary>Gets or sets the commitment invced ovrhd.</summary>
        public double CommitmentInvcedOvrhd { get; set; }

        /// <summary>Gets or sets the commitment invoicd labr.</summary>
        public double CommitmentInvoicdLabr { get; set; }

        /// <summary>Gets or sets the commitment invoicd othr.</summary>
        public double CommitmentInvoicdOthr { get; set; }

        /// <summary>Gets or sets the commitment invoiced.</summary>
        public double CommitmentInvoiced { get; set; }

        /// <summary>Gets or sets the commitment invoiced sub.</summary>
        public double CommitmentInvoicedSub { get; set; }

        /// <summary>Gets or sets the contract.</summary>
        public string Contract { get; set; }

        /// <summary>Gets or sets the cost account.</summary>
        public string CostAccount { get; set; }

        /// <summary>Gets or sets the cost at comp.</summary>
        public double CostAtComp { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the cost to comp.</summary>
        public double CostToComp { get; set; }

        /// <summary>Gets or sets the cost unit description.</summary>
        public string CostUnitDescription { get; set; }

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

        /// <summary>Gets or sets the date last rptd prdctn uts.</summary>
        public DateTime? DateLastRptdPrdctnUts { get; set; }

        /// <summary>Gets or sets the date pct complete entered.</summary>
        public DateTime? DatePctCompleteEntered { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the estimated comp date.</summary>
        public DateTime? EstimatedCompDate { get; set; }

        /// <summary>Gets or sets the estimated start date.</summary>
        public DateTime? EstimatedStartDate { get; set; }

        /// <summary>Gets or sets the exempt status.</summary>
        public string ExemptStatus { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the group cost code.</summary>
        public bool GroupCostCode { get; set; }

        /// <summary>Gets or sets the item.</summary>
        public string Item { get; set; }

        /// <summary>Gets or sets the JTD aprvd estimate chgs.</summary>
        public double JTDAprvdEstimateChgs { get; set; }

        /// <summary>Gets or sets the JTD aprvd schd value chgs.</summary>
        public double JTDAprvdSchdValueChgs { get; set; }

        /// <summary>Gets or sets the JTD cost.</summary>
        public double JTDCost { get; set; }

        /// <summary>Gets or sets the JTD dollars paid.</summary>
        public double JTDDollarsPaid { get; set; }

        /// <summary>Gets or sets the JTD equipment cost.</summary>
        public double JTDEquipmentCost { get; set; }

        /// <summary>Gets or sets the JTD equipment dollars pd.</summary>
        public double JTDEquipmentDollarsPd { get; set; }

        /// <summary>Gets or sets the JTD equipment units.</summary>
        public double JTDEquipmentUnits { get; set; }

        /// <summary>Gets or sets the JTD labor cost.</summary>
        public double JTDLaborCost { get; set; }

        /// <summary>Gets or sets the JTD labor dollars paid.</summary>
        public double JTDLaborDollarsPaid { get; set; }

        /// <summary>Gets or sets the JTD labor units.</summary>
        public double JTDLaborUnits { get; set; }

        /// <summary>Gets or sets the JTD mat dollars paid.</summary>
        public double JTDMatDollarsPaid { get; set; }

        /// <summary>Gets or sets the JTD material cost.</summary>
        public double JTDMaterialCost { get; set; }

        /// <summary>Gets or sets the JTD other cost.</summary>
        public double JTDOtherCost { get; set; }

        /// <summary>Gets or sets the JTD other dollars paid.</summary>
        public double JTDOtherDollarsPaid { get; set; }

        /// <summary>Gets or sets the JTD overhead cost.</summary>
        public double JTDOverheadCost { get; set; }

        /// <summary>Gets or sets the JTD overhead dollars paid.</summary>
        public double JTDOverheadDollarsPaid { get; set; }

        /// <summary>Gets or sets the JTD production units.</summary>
        public double JTDProductionUnits { get; set; }

        /// <summary>Gets or sets the JTD retainage held.</summary>
        public double JTDRetainageHeld { get; set; }

        /// <summary>Gets or sets the JTD subcontract cost.</summary>
        public double JTDSubcontractCost { get; set; }

        /// <summary>Gets or sets the JTD sub dollars paid.</summary>
        public double JTDSubDollarsPaid { get; set; }

        /// <summary>Gets or sets the JTD units.</summary>
        public double JTDUnits { get; set; }

        /// <summary>Gets or sets the JTD work billed.</summary>
        public double JTDWorkBilled { get; set; }

        /// <summary>Gets or sets the lab hrs to comp.</summary>
        public double LabHrsToComp { get; set; }

        /// <summary>Gets or sets the last cost update.</summary>
        public DateTime? LastCostUpdate { get; set; }

        /// <summary>Gets or sets the last reported prdctn unts.</summary>
        public double LastReportedPrdctnUnts { get; set; }

        /// <summary>Gets or sets the LM aprvd estimate chgs.</summary>
        public double LMAprvdEstimateChgs { get; set; }

        /// <summary>Gets or sets the LM aprvd schd value chgs.</summary>
        public double LMAprvdSchdValueChgs { get; set; }

        /// <summary>Gets or sets the LM cost.</summary>
        public double LMCost { get; set; }

        /// <summary>Gets or sets the LM dollars paid.</summary>
        public double LMDollarsPaid { get; set; }

        /// <summary>Gets or sets the LM equipment cost.</summary>
        public double LMEquipmentCost { get; set; }

        /// <summary>Gets or sets the LM equipment units.</summary>
        public double LMEquipmentUnits { get; set; }

        /// <summary>Gets or sets the LM labor cost.</summary>
        public double LMLaborCost { get; set; }

        /// <summary>Gets or sets the LM labor units.</summary>
        public double LMLaborUnits { get; set; }

        /// <summary>Gets or sets the LM material cost.</summary>
        public double LMMaterialCost { get; set; }

        /// <summary>Gets or sets the LM other cost.</summary>
        public double LMOtherCost { get; set; }

        /// <summary>Gets or sets the LM overhead cost.</summary>
        public double LMOverheadCost { get; set; }

        /// <summary>Gets or sets the LM production units.</summary>
        public double LMProductionUnits { get; set; }

        /// <summary>Gets or sets the LM retainage held.</summary>
        public double LMRetainageHeld { get; set; }

        /// <summary>Gets or sets the LM subcontract cost.</summary>
        public double LMSubcontractCost { get; set; }

        /// <summary>Gets or sets the LM units.</summary>
        public double LMUnits { get; set; }

        /// <summary>Gets or sets the LM work billed.</summary>
        public double LMWorkBilled { get; set; }

        /// <summary>Gets or sets the LW cost.</summary>
        public double LWCost { get; set; }

        /// <summary>Gets or sets the LW dollars paid.</summary>
        public double LWDollarsPaid { get; set; }

        /// <summary>Gets or sets the LW production units.</summary>
        public double LWProductionUnits { get; set; }

        /// <summary>Gets or sets the LW units.</summary>
        public double LWUnits { get; set; }

        /// <summary>Gets or sets the msc cat amt1.</summary>
        public double MscCatAmt1 { get; set; }

        /// <summary>Gets or sets the msc cat amt2.</summary>
        public double MscCatAmt2 { get; set; }

        /// <summary>Gets or sets the msc cat amt3.</summary>
        public double MscCatAmt3 { get; set; }

        /// <summary>Gets or sets the msc cat amt4.</summary>
        public double MscCatAmt4 { get; set; }

        /// <summary>Gets or sets the msc CC amt5.</summary>
        public double MscCCAmt5 { get; set; }

        /// <summary>Gets or sets the msc CC amt6.</summary>
        public double MscCCAmt6 { get; set; }

        /// <summary>Gets or sets the MTD aprvd estimate chgs.</summary>
        public double MTDAprvdEstimateChgs { get; set; }

        /// <summary>Gets or sets the MTD aprvd schd value chgs.</summary>
        public double MTDAprvdSchdValueChgs { get; set; }

        /// <summary>Gets or sets the MTD cost.</summary>
        public double MTDCost { get; set; }

        /// <summary>Gets or sets the MTD dollars paid.</summary>
        public double MTDDollarsPaid { get; set; }

        /// <summary>Gets or sets the MTD equipment cost.</summary>
        public double MTDEquipmentCost { get; set; }

        /// <summary>Gets or sets the MTD equipment units.</summary>
        public double MTDEquipmentUnits { get; set; }

        /// <summary>Gets or sets the MTD labor cost.</summary>
        public double MTDLaborCost { get; set; }

        /// <summary>Gets or sets the MTD labor units.</summary>
        public double MTDLaborUnits { get; set; }

        /// <summary>Gets or sets the MTD material cost.</summary>
        public double MTDMaterialCost { get; set; }

        /// <summary>Gets or sets the MTD other cost.</summary>
        public double MTDOtherCost { get; set; }

        /// <summary>Gets or sets the MTD overhead cost.</summary>
        public double MTDOverheadCost { get; set; }

        /// <summary>Gets or sets the MTD production units.</summary>
        public double MTDProductionUnits { get; set; }

        /// <summary>Gets or sets the MTD retainage held.</summary>
        public double MTDRetainageHeld { get; set; }

        /// <summary>Gets or sets the MTD subcontract cost.</summary>
        public double MTDSubcontractCost { get; set; }

        /// <summary>Gets or sets the MTD units.</summary>
        public double MTDUnits { get; set; }

        /// <summary>Gets or sets the MTD work billed.</summary>
        public double MTDWorkBilled { get; set; }

        /// <summary>Gets or sets the NM aprvd estimate chgs.</summary>
        public double NMAprvdEstimateChgs { get; set; }

        /// <summary>Gets or sets the NM aprvd schd value chgs.</summary>
        public double NMAprvdSchdValueChgs { get; set; }

        /// <summary>Gets or sets the NM cost.</summary>
        public double NMCost { get; set; }

        /// <summary>Gets or sets the NM dollars paid.</summary>
        public double NMDollarsPaid { get; set; }

        /// <summary>Gets or sets the NM equipment cost.</summary>
        public double NMEquipmentCost { get; set; }

        /// <summary>Gets or sets the NM equipment units.</summary>
        public double NMEquipmentUnits { get; set; }

        /// <summary>Gets or sets the NM labor cost.</summary>
        public double NMLaborCost { get; set; }

        /// <summary>Gets or sets the NM labor units.</summary>
        public double NMLaborUnits { get; set; }

        /// <summary>Gets or sets the NM material cost.</summary>
        public double NMMaterialCost { get; set; }

        /// <summary>Gets or sets the NM other cost.</summary>
        public double NMOtherCost { get; set; }

        /// <summary>Gets or sets the NM overhead cost.</summary>
        public double NMOverheadCost { get; set; }

        /// <summary>Gets or sets the NM production units.</summary>
        public double NMProductionUnits { get; set; }

        /// <summary>Gets or sets the NM retainage held.</summary>
        public double NMRetainageHeld { get; set; }

        /// <summary>Gets or sets the NM subcontract cost.</summary>
        public double NMSubcontractCost { get; set; }

        /// <summary>Gets or sets the NM units.</summary>
        public double NMUnits { get; set; }

        /// <summary>Gets or sets the NM work billed.</summary>
        public double NMWorkBilled { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string OperatorStamp { get; set; }

        /// <summary>Gets or sets the original commitment.</summary>
        public double OriginalCommitment { get; set; }

        /// <summary>Gets or sets the original estimate.</summary>
        public double OriginalEstimate { get; set; }

        /// <summary>Gets or sets the original estimate units.</summary>
        public double OriginalEstimateUnits { get; set; }

        /// <summary>Gets or sets the orig production units est.</summary>
        public double OrigProductionUnitsEst { get; set; }

        /// <summary>Gets or sets the orig scheduled value.</summary>
        public double OrigScheduledValue { get; set; }

        /// <summary>Gets or sets the overhead table.</summary>
        public string OverheadTable { get; set; }

        /// <summary>Gets or sets the pending commitment changs.</summary>
        public double PendingCommitmentChangs { get; set; }

        /// <summary>Gets or sets the pending estimate changes.</summary>
        public double PendingEstimateChanges { get; set; }

        /// <summary>Gets or sets the pending est unit changes.</summary>
        public double PendingEstUnitChanges { get; set; }

        /// <summary>Gets or sets the percent complete.</summary>
        public double PercentComplete { get; set; }

        /// <summary>Gets or sets the pndng prodctn unit chgs.</summary>
        public double PndngProdctnUnitChgs { get; set; }

        /// <summary>Gets or sets the potential schdld val chgs.</summary>
        public double PotentialSchdldValChgs { get; set; }

        /// <summary>Gets or sets the previous percent complete.</summary>
        public double PreviousPercentComplete { get; set; }

        /// <summary>Gets or sets the production unit desc.</summary>
        public string ProductionUnitDesc { get; set; }

        /// <summary>Gets or sets the QTD aprvd estimate chgs.</summary>
        public double QTDAprvdEstimateChgs { get; set; }

        /// <summary>Gets or sets the QTD aprvd schd value chgs.</summary>
        public double QTDAprvdSchdValueChgs { get; set; }

        /// <summary>Gets or sets the QTD cost.</summary>
        public double QTDCost { get; set; }

        /// <summary>Gets or sets the QTD dollars paid.</summary>
        public double QTDDollarsPaid { get; set; }

        /// <summary>Gets or sets the QTD production units.</summary>
        public double QTDProductionUnits { get; set; }

        /// <summary>Gets or sets the QTD retainage held.</summary>
        public double QTDRetainageHeld { get; set; }

        /// <summary>Gets or sets the QTD units.</summary>
        public double QTDUnits { get; set; }

        /// <summary>Gets or sets the QTD work billed.</summary>
        public double QTDWorkBilled { get; set; }

        /// <summary>Gets or sets the revised commitment.</summary>
        public double RevisedCommitment { get; set; }

        /// <summary>Gets or sets the revised comp date.</summary>
        public DateTime? RevisedCompDate { get; set; }

        /// <summary>Gets or sets the revised prodctn units est.</summary>
        public double RevisedProdctnUnitsEst { get; set; }

        /// <summary>Gets or sets the revised scheduled value.</summary>
        public double RevisedScheduledValue { get; set; }

        /// <summary>Gets or sets the revised start date.</summary>
        public DateTime? RevisedStartDate { get; set; }

        /// <summary>Gets or sets the row ID.</summary>
        public string RowID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public byte[] RowVersion { get; set; }

        /// <summary>Gets or sets the send costto billings.</summary>
        public string SendCosttoBillings { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }

        /// <summary>Gets or sets the stored material.</summary>
        public double StoredMaterial { get; set; }

        /// <summary>Gets or sets the submitted schdld val chgs.</summary>
        public double SubmittedSchdldValChgs { get; set; }

        /// <summary>Gets or sets the taxon JTD cost.</summary>
        public double TaxonJTDCost { get; set; }

        /// <summary>Gets or sets the taxon JTD dollars paid.</summary>
        public double TaxonJTDDollarsPaid { get; set; }

        /// <summary>Gets or sets the taxon LM cost.</summary>
        public double TaxonLMCost { get; set; }

        /// <summary>Gets or sets the taxon LM dollars paid.</summary>
        public double TaxonLMDollarsPaid { get; set; }

        /// <summary>Gets or sets the taxon LW cost.</summary>
        public double TaxonLWCost { get; set; }

        /// <summary>Gets or sets the taxon LW dollars paid.</summary>
        public double TaxonLWDollarsPaid { get; set; }

        /// <summary>Gets or sets the taxon MTD cost.</summary>
        public double TaxonMTDCost { get; set; }

        /// <summary>Gets or sets the taxon MTD dollars paid.</summary>
        public double TaxonMTDDollarsPaid { get; set; }

        /// <summary>Gets or sets the taxon NM cost.</summary>
        public double TaxonNMCost { get; set; }

        /// <summary>Gets or sets the taxon NM dollars paid.</summary>
        public double TaxonNMDollarsPaid { get; set; }

        /// <summary>Gets or sets the taxon QTD cost.</summary>
        public double TaxonQTDCost { get; set; }

        /// <summary>Gets or sets the taxon QTD dollars paid.</summary>
        public double TaxonQTDDollarsPaid { get; set; }

        /// <summary>Gets or sets the taxon WTD cost.</summary>
        public double TaxonWTDCost { get; set; }

        /// <summary>Gets or sets the taxon WTD dollars pd.</summary>
        public double TaxonWTDDollarsPd { get; set; }

        /// <summary>Gets or sets the taxon YTD cost.</summary>
        public double TaxonYTDCost { get; set; }

        /// <summary>Gets or sets the taxon YTD dollars paid.</summary>
        public double TaxonYTDDollarsPaid { get; set; }

        /// <summary>Gets or sets the total equipment commitmnt.</summary>
        public double TotalEquipmentCommitmnt { get; set; }

        /// <summary>Gets or sets the total equipment estimate.</summary>
        public double TotalEquipmentEstimate { get; set; }

        /// <summary>Gets or sets the total equipment units est.</summary>
        public double TotalEquipmentUnitsEst { get; set; }

        /// <summary>Gets or sets the total estimate.</summary>
        public double TotalEstimate { get; set; }

        /// <summary>Gets or sets the total estimate units.</summary>
        public double TotalEstimateUnits { get; set; }

        /// <summary>Gets or sets the total labor commitment.</summary>
        public double TotalLaborCommitment { get; set; }

        /// <summary>Gets or sets the total labor estimate.</summary>
        public double TotalLaborEstimate { get; set; }

        /// <summary>Gets or sets the total labor units est.</summary>
        public double TotalLaborUnitsEst { get; set; }

        /// <summary>Gets or sets the total material commitment.</summary>
        public double TotalMaterialCommitment { get; set; }

        /// <summary>Gets or sets the total material estimate.</summary>
        public double TotalMaterialEstimate { get; set; }

        /// <summary>Gets or sets the total other commitment.</summary>
        public double TotalOtherCommitment { get; set; }

        /// <summary>Gets or sets the total other estimate.</summary>
        public double TotalOtherEstimate { get; set; }

        /// <summary>Gets or sets the total overhead commitment.</summary>
        public double TotalOverheadCommitment { get; set; }

        /// <summary>Gets or sets the total overhead est.</summary>
        public double TotalOverheadEst { get; set; }

        /// <summary>Gets or sets the total sub commitment.</summary>
        public double TotalSubCommitment { get; set; }

        /// <summary>Gets or sets the total subcontract est.</summary>
        public double TotalSubcontractEst { get; set; }

        /// <summary>Gets or sets the use empl work state local.</summary>
        public bool UseEmplWorkStateLocal { get; set; }

        /// <summary>Gets or sets the verbl oky schdld val chgs.</summary>
        public double VerblOkySchdldValChgs { get; set; }

        /// <summary>Gets or sets the WTD cost.</summary>
        public double WTDCost { get; set; }

        /// <summary>Gets or sets the WTD dollars paid.</summary>
        public double WTDDollarsPaid { get; set; }

        /// <summary>Gets or sets the WTD equipment cost.</summary>
        public double WTDEquipmentCost { get; set; }

        /// <summary>Gets or sets the WTD equipment units.</summary>
        public double WTDEquipmentUnits { get; set; }

        /// <summary>Gets or sets the WTD labor cost.</summary>
        public double WTDLaborCost { get; set; }

        /// <summary>Gets or sets the WTD labor units.</summary>
        public double WTDLaborUnits { get; set; }

        /// <summary>Gets or sets the WTD production units.</summary>
        public double WTDProductionUnits { get; set; }

        /// <summary>Gets or sets the WTD units.</summary>
        public double WTDUnits { get; set; }

        /// <summary>Gets or sets the YTD aprvd estimate chgs.</summary>
        public double YTDAprvdEstimateChgs { get; set; }

        /// <summary>Gets or sets the YTD aprvd schd value chgs.</summary>
        public double YTDAprvdSchdValueChgs { get; set; }

        /// <summary>Gets or sets the YTD cost.</summary>
        public double YTDCost { get; set; }

        /// <summary>Gets or sets the YTD dollars paid.</summary>
        public double YTDDollarsPaid { get; set; }

        /// <summary>Gets or sets the YTD production units.</summary>
        public double YTDProductionUnits { get; set; }

        /// <summary>Gets or sets the YTD retainage held.</summary>
        public double YTDRetainageHeld { get; set; }

        /// <summary>Gets or sets the YTD units.</summary>
        public double YTDUnits { get; set; }

        /// <summary>Gets or sets the YTD work billed.</summary>
        public double YTDWorkBilled { get; set; }
    }
}
