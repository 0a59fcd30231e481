// The replica views of the SQL database (Sage.SUDA.dbo) over project documents (change
// requests, drawings, RFIs): one class per view, whose rows are read from the company store.

using Sage.SQL;
using System;

namespace Sage.SUDA.dbo
{
    /// <summary>
    /// A change request (replica of DOCUMENT.PJD).
    /// </summary>
    public class PJD_DOCUMENT__CHANGE_REQUEST_Thin : GuidRecord<PJD_DOCUMENT__CHANGE_REQUEST_Thin, PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The Status column.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// The Number column.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// The Change Request Index column.
        /// </summary>
        public double? Change_Request_Index { get; set; }

        /// <summary>
        /// The Job Index column.
        /// </summary>
        public double? Job_Index { get; set; }

        /// <summary>
        /// The Job column.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The Date column.
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// The Total Price column.
        /// </summary>
        public double? Total_Price { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>Status.</summary>
            Status = 2,

            /// <summary>Number.</summary>
            Number = 3,

            /// <summary>Change Request Index.</summary>
            Change_Request_Index = 4,

            /// <summary>Job Index.</summary>
            Job_Index = 5,

            /// <summary>Job.</summary>
            Job = 6
        }
    }

    /// <summary>
    /// An add-on of a change request.
    /// </summary>
    [ReplicaTable("PJD_DOCUMENT_ADD_ON")]
    public class PJD_DOCUMENT__ADDON_ChangeRequestListView : GuidRecord<PJD_DOCUMENT__ADDON_ChangeRequestListView, PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns>
    {
        /// <summary>
        /// The Addon Index column.
        /// </summary>
        [ReplicaColumn("AINDEX")]
        public double? Addon_Index { get; set; }

        /// <summary>
        /// The Change Request Index column.
        /// </summary>
        [ReplicaColumn("ACEID")]
        public double? Change_Request_Index { get; set; }

        /// <summary>
        /// The Sequence column.
        /// </summary>
        [ReplicaColumn("ASEQ")]
        public double? Sequence { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        [ReplicaColumn("ADESC")]
        public string Description { get; set; }

        /// <summary>
        /// The Type column.
        /// </summary>
        [ReplicaColumn("ATYPE")]
        public short? Type { get; set; }

        /// <summary>
        /// The Price Base column.
        /// </summary>
        [ReplicaColumn("ABASE")]
        public double? Price_Base { get; set; }

        /// <summary>
        /// The Price Percent column.
        /// </summary>
        [ReplicaColumn("APCT")]
        public double? Price_Percent { get; set; }

        /// <summary>
        /// The Price column.
        /// </summary>
        [ReplicaColumn("AAMT")]
        public double? Price { get; set; }

        /// <summary>
        /// The Cost Base column.
        /// </summary>
        [ReplicaColumn("ACBASE")]
        public double? Cost_Base { get; set; }

        /// <summary>
        /// The Cost Percent column.
        /// </summary>
        [ReplicaColumn("ACTPCT")]
        public double? Cost_Percent { get; set; }

        /// <summary>
        /// The Cost column.
        /// </summary>
        [ReplicaColumn("ACTAMT")]
        public double? Cost { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A lump-sum detail line of a change request.
    /// </summary>
    [ReplicaTable("PJD_DOCUMENT_CHANGE_REQUEST_DETAIL")]
    public class PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View : GuidRecord<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.IndexedSQLColumns>
    {
        /// <summary>The Change Request Detail Index column.</summary>
        [ReplicaColumn("CDID")]
        public double? Change_Request_Detail_Index { get; set; }

        /// <summary>The Change Request Index column.</summary>
        [ReplicaColumn("CDCEID")]
        public double? Change_Request_Index { get; set; }

        /// <summary>The Sequence column.</summary>
        [ReplicaColumn("CDSEQ")]
        public double? Sequence { get; set; }

        /// <summary>The Job column.</summary>
        [ReplicaColumn("CDJOB")]
        public string Job { get; set; }

        /// <summary>The Extra column.</summary>
        [ReplicaColumn("CDEXTRA")]
        public string Extra { get; set; }

        /// <summary>The Cost Code column.</summary>
        [ReplicaColumn("CDCTCD")]
        public string Cost_Code { get; set; }

        /// <summary>The Category column.</summary>
        [ReplicaColumn("CDCAT")]
        public string Category { get; set; }

        /// <summary>The Item Number column.</summary>
        [ReplicaColumn("CDNUM")]
        public string Item_Number { get; set; }

        /// <summary>The Description column.</summary>
        [ReplicaColumn("CDDESC")]
        public string Description { get; set; }

        /// <summary>The Type column.</summary>
        [ReplicaColumn("CDTYPE")]
        public short? Type { get; set; }

        /// <summary>The Quantity column.</summary>
        [ReplicaColumn("CDQT")]
        public double? Quantity { get; set; }

        /// <summary>The Unit Of Measure column.</summary>
        [ReplicaColumn("CDUOM")]
        public string Unit_Of_Measure { get; set; }

        /// <summary>The Unit Price column.</summary>
        [ReplicaColumn("CDUPRC")]
        public double? Unit_Price { get; set; }

        /// <summary>The Price column.</summary>
        [ReplicaColumn("CDAMT")]
        public double? Price { get; set; }

        /// <summary>The Unit Cost column.</summary>
        [ReplicaColumn("CDUCST")]
        public double? Unit_Cost { get; set; }

        /// <summary>The Cost column.</summary>
        [ReplicaColumn("CDCSTAM")]
        public double? Cost { get; set; }

        /// <summary>The Total Price column.</summary>
        [ReplicaColumn("CDTAMT")]
        public double? Total_Price { get; set; }

        /// <summary>The Total Cost column.</summary>
        [ReplicaColumn("CDTCST")]
        public double? Total_Cost { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A time-and-materials detail line of a change request.
    /// </summary>
    [ReplicaTable("PJD_DOCUMENT_CHANGE_REQUEST_DETAIL")]
    public class PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View : GuidRecord<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns>
    {
        /// <summary>The Change Request Detail Index column.</summary>
        [ReplicaColumn("CDID")]
        public double? Change_Request_Detail_Index { get; set; }

        /// <summary>The Change Request Index column.</summary>
        [ReplicaColumn("CDCEID")]
        public double? Change_Request_Index { get; set; }

        /// <summary>The Sequence column.</summary>
        [ReplicaColumn("CDSEQ")]
        public double? Sequence { get; set; }

        /// <summary>The Job column.</summary>
        [ReplicaColumn("CDJOB")]
        public string Job { get; set; }

        /// <summary>The Extra column.</summary>
        [ReplicaColumn("CDEXTRA")]
        public string Extra { get; set; }

        /// <summary>The Cost Code column.</summary>
        [ReplicaColumn("CDCTCD")]
        public string Cost_Code { get; set; }

        /// <summary>The Description column.</summary>
        [ReplicaColumn("CDDESC")]
        public string Description { get; set; }

        /// <summary>The Type column.</summary>
        [ReplicaColumn("CDTYPE")]
        public short? Type { get; set; }

        /// <summary>The Quantity column.</summary>
        [ReplicaColumn("CDQT")]
        public double? Quantity { get; set; }

        /// <summary>The Labor Category column.</summary>
        [ReplicaColumn("CDLCAT")]
        public string Labor_Category { get; set; }

        /// <summary>The Labor Quantity column.</summary>
        [ReplicaColumn("CDLQT")]
        public double? Labor_Quantity { get; set; }

        /// <summary>The Labor Price column.</summary>
        [ReplicaColumn("CDLPAMT")]
        public double? Labor_Price { get; set; }

        /// <summary>The Labor Cost column.</summary>
        [ReplicaColumn("CDLCAMT")]
        public double? Labor_Cost { get; set; }

        /// <summary>The Material Category column.</summary>
        [ReplicaColumn("CDMCAT")]
        public string Material_Category { get; set; }

        /// <summary>The Material Quantity column.</summary>
        [ReplicaColumn("CDMQT")]
        public double? Material_Quantity { get; set; }

        /// <summary>The Material Price column.</summary>
        [ReplicaColumn("CDMPAMT")]
        public double? Material_Price { get; set; }

        /// <summary>The Material Cost column.</summary>
        [ReplicaColumn("CDMCAMT")]
        public double? Material_Cost { get; set; }

        /// <summary>The Equipment Category column.</summary>
        [ReplicaColumn("CDECAT")]
        public string Equipment_Category { get; set; }

        /// <summary>The Equipment Quantity column.</summary>
        [ReplicaColumn("CDEQT")]
        public double? Equipment_Quantity { get; set; }

        /// <summary>The Equipment Price column.</summary>
        [ReplicaColumn("CDEPAMT")]
        public double? Equipment_Price { get; set; }

        /// <summary>The Equipment Cost column.</summary>
        [ReplicaColumn("CDECAMT")]
        public double? Equipment_Cost { get; set; }

        /// <summary>The Subcontract Category column.</summary>
        [ReplicaColumn("CDSCAT")]
        public string Subcontract_Category { get; set; }

        /// <summary>The Subcontract Quantity column.</summary>
        [ReplicaColumn("CDSQT")]
        public double? Subcontract_Quantity { get; set; }

        /// <summary>The Subcontract Price column.</summary>
        [ReplicaColumn("CDSPAMT")]
        public double? Subcontract_Price { get; set; }

        /// <summary>The Subcontract Cost column.</summary>
        [ReplicaColumn("CDSCAMT")]
        public double? Subcontract_Cost { get; set; }

        /// <summary>The Other Category column.</summary>
        [ReplicaColumn("CDOTCAT")]
        public string Other_Category { get; set; }

        /// <summary>The Other Quantity column.</summary>
        [ReplicaColumn("CDOTQT")]
        public double? Other_Quantity { get; set; }

        /// <summary>The Other Price column.</summary>
        [ReplicaColumn("CDOTPAM")]
        public double? Other_Price { get; set; }

        /// <summary>The Other Cost column.</summary>
        [ReplicaColumn("CDOTCAM")]
        public double? Other_Cost { get; set; }

        /// <summary>The Overhead Category column.</summary>
        [ReplicaColumn("CDOVCAT")]
        public string Overhead_Category { get; set; }

        /// <summary>The Overhead Quantity column.</summary>
        [ReplicaColumn("CDOVQT")]
        public double? Overhead_Quantity { get; set; }

        /// <summary>The Overhead Price column.</summary>
        [ReplicaColumn("CDOVPAM")]
        public double? Overhead_Price { get; set; }

        /// <summary>The Overhead Cost column.</summary>
        [ReplicaColumn("CDOVCAM")]
        public double? Overhead_Cost { get; set; }

        /// <summary>The Total Price column.</summary>
        [ReplicaColumn("CDTAMT")]
        public double? Total_Price { get; set; }

        /// <summary>The Total Cost column.</summary>
        [ReplicaColumn("CDTCST")]
        public double? Total_Cost { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A contact of a project document (replica of DOCUMENT.PJD).
    /// </summary>
    [ReplicaTable("PJD_DOCUMENT_DOCUMENT_CONTACT")]
    public class PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW : GuidRecord<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW, PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The DocumentIndex column.
        /// </summary>
        [ReplicaColumn("DID")]
        public double? DocumentIndex { get; set; }

        /// <summary>
        /// The Contact Usage column.
        /// </summary>
        [ReplicaColumn("DCTYPE")]
        public short? Contact_Usage { get; set; }

        /// <summary>
        /// The Display Sequence column.
        /// </summary>
        [ReplicaColumn("DSEQ")]
        public long? Display_Sequence { get; set; }

        /// <summary>
        /// The Contact ID column.
        /// </summary>
        [ReplicaColumn("DCID")]
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Job Index column.
        /// </summary>
        [ReplicaColumn("DDJOB")]
        public double? Job_Index { get; set; }

        /// <summary>
        /// The Document Type column.
        /// </summary>
        [ReplicaColumn("DDTYPE")]
        public short? Document_Type { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>DocumentIndex.</summary>
            [ReplicaColumn("DID")]
            DocumentIndex = 2
        }
    }

    /// <summary>
    /// A drawing log entry (replica of DOCUMENT.PJD).
    /// </summary>
    [ReplicaTable("PJD_DOCUMENT_DRAWING")]
    public class PJD_DOCUMENT__DRAWING_Thin : GuidRecord<PJD_DOCUMENT__DRAWING_Thin, PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The Drawing Index column.
        /// </summary>
        [ReplicaColumn("DRID")]
        public double? Drawing_Index { get; set; }

        /// <summary>
        /// The Job Index column.
        /// </summary>
        [ReplicaColumn("DRJOB")]
        public double? Job_Index { get; set; }

        /// <summary>
        /// The Job column.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// The Drawing Number column.
        /// </summary>
        [ReplicaColumn("DRNUM")]
        public string Drawing_Number { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An RFI for lists.
    /// </summary>
    [ReplicaTable("PJD_DOCUMENT_RFI")]
    public class RFI_List : GuidRecord<RFI_List, RFI_List.IndexedSQLColumns>
    {
        /// <summary>
        /// The RFI Index column.
        /// </summary>
        [ReplicaColumn("RID")]
        public double? RFI_Index { get; set; }

        /// <summary>
        /// The Job Index column.
        /// </summary>
        [ReplicaColumn("RJOB")]
        public double? Job_Index { get; set; }

        /// <summary>
        /// The Job column.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// The Number column.
        /// </summary>
        [ReplicaColumn("RNUM")]
        public string Number { get; set; }

        /// <summary>
        /// The Subject column.
        /// </summary>
        [ReplicaColumn("RSUB")]
        public string Subject { get; set; }

        /// <summary>
        /// The RFI Status column.
        /// </summary>
        public string RFI_Status { get; set; }

        /// <summary>
        /// The Urgency column.
        /// </summary>
        [ReplicaColumn("RURGEN")]
        public string Urgency { get; set; }

        /// <summary>
        /// The Date column.
        /// </summary>
        [ReplicaColumn("RDATE")]
        public DateTime? Date { get; set; }

        /// <summary>
        /// The RNUM Sort Key column.
        /// </summary>
        [ReplicaColumn("RSRTNUM")]
        public string RNUM_Sort_Key { get; set; }

        /// <summary>
        /// The Answered Date column.
        /// </summary>
        [ReplicaColumn("RANSDT")]
        public DateTime? Answered_Date { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A column of a price/cost estimate view.
    /// </summary>
    public class PJVViewDetailsView : GuidRecord<PJVViewDetailsView, PJVViewDetailsView.IndexedSQLColumns>
    {
        /// <summary>
        /// The View Index column.
        /// </summary>
        public double? View_Index { get; set; }

        /// <summary>
        /// The Name column.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The View Method column.
        /// </summary>
        public string View_Method { get; set; }

        /// <summary>
        /// The View Type column.
        /// </summary>
        public string View_Type { get; set; }

        /// <summary>
        /// The FreezeColumn column.
        /// </summary>
        public double? FreezeColumn { get; set; }

        /// <summary>
        /// The Column Name column.
        /// </summary>
        public string Column_Name { get; set; }

        /// <summary>
        /// The Column Sequence column.
        /// </summary>
        public double? Column_Sequence { get; set; }

        /// <summary>
        /// The Sort column.
        /// </summary>
        public double? Sort { get; set; }

        /// <summary>
        /// The Visible column.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }
}
