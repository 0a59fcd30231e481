// The generated table classes of the GLOBAL SQL database (Sage.GeneratedORM.Common): inbox
// items, report groups and the report list.
using Sage.SQL;

namespace Sage.GeneratedORM.Common
{
    /// <summary>
    /// An item of a user's inbox.
    /// </summary>
    public class InboxItem : GuidRecord<InboxItem, InboxItem.IndexedSQLColumns>
    {
        /// <summary>
        /// The InboxItemStatus name of the item.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// The background operation that fills the item; null when none.
        /// </summary>
        public string OperationId { get; set; }

        /// <summary>Gets or sets the item's name.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the item's description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the attachment the item holds.</summary>
        public System.Guid? AttachmentId { get; set; }

        /// <summary>Gets or sets when the item was saved first.</summary>
        public System.DateTime Created { get; set; }

        /// <summary>
        /// The indexed columns of the table.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A named group of reports.
    /// </summary>
    public class ReportGroup : GuidRecord<ReportGroup, ReportGroup.IndexedSQLColumns>
    {
        /// <summary>
        /// The group name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The indexed columns of the table.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A report in the report list.
    /// </summary>
    public class Report_List : GuidRecord<Report_List, Report_List.IndexedSQLColumns>
    {
        /// <summary>Gets or sets the report name.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the report description.</summary>
        public string Description { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }
}
