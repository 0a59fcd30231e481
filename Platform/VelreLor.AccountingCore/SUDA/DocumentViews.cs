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
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>Status.</summary>
            Status = 2
        }
    }

    /// <summary>
    /// An add-on of a change request.
    /// </summary>
    public class PJD_DOCUMENT__ADDON_ChangeRequestListView : GuidRecord<PJD_DOCUMENT__ADDON_ChangeRequestListView, PJD_DOCUMENT__ADDON_ChangeRequestListView.IndexedSQLColumns>
    {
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
    public class PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View : GuidRecord<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.IndexedSQLColumns>
    {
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
    public class PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View : GuidRecord<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View, PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.IndexedSQLColumns>
    {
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
    public class PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW : GuidRecord<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW, PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>DocumentIndex.</summary>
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
