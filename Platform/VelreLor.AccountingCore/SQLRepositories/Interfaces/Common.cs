// The SQL repositories (VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common) over
// the GLOBAL database: the inbox, reports, security roles and favourite reports.
using System;
using Sage.GeneratedORM.Common;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common
{
    /// <summary>Reads and writes the current user's inbox.</summary>
    public interface IInboxSQLRepository
    {
        /// <summary>Ties an attachment to an inbox item.</summary>
        void AssociateAttachmentToInboxItem(Guid attachmentId, Guid inboxItemId);

        /// <summary>Puts an inbox item into the current user's inbox.</summary>
        void AssociateInboxItemToInbox(Guid inboxItemId);

        /// <summary>Deletes an inbox item.</summary>
        void DeleteInboxItem(InboxItem item);

        /// <summary>The inbox item <paramref name="id"/>; null when none.</summary>
        InboxItem GetInboxItemById(Guid id);

        /// <summary>The inbox items that meet the search.</summary>
        InboxListReturnDTO GetInboxList(InboxListSearchDTO search);

        /// <summary>Whether the inbox has unread items.</summary>
        bool HasUnreadItems();

        /// <summary>Stores an inbox item and reads it back.</summary>
        InboxItem SaveInboxItem(InboxItem item);

        /// <summary>Sets whether the inbox has unread items.</summary>
        void SetHasUnreadItems(bool hasUnreadItems);
    }

    /// <summary>Reads and writes report definitions.</summary>
    public interface IReportSQLRepository
    {
        /// <summary>Whether the current user may run the report.</summary>
        bool CanUserAccessReport(Guid id);

        /// <summary>Deletes the report.</summary>
        void Delete(Guid id);

        /// <summary>The report <paramref name="id"/>.</summary>
        ReportDefinition GetReportById(Guid id);

        /// <summary>A page of reports of the list, filtered to the group <paramref name="groupName"/>.</summary>
        Report_List.EnhancedList GetReportList(ReportListDTO request, string groupName);

        /// <summary>Whether a report has the name.</summary>
        bool IsNameExisting(string name);

        /// <summary>Stores the report and reads it back.</summary>
        ReportDefinition Save(ReportDefinition report);
    }

    /// <summary>Reads security roles.</summary>
    public interface IRoleSQLRepository
    {
        /// <summary>The roles that meet the request.</summary>
        LookupResponse<SecurityRole> GetRoleList(RoleListDTO request);
    }

    /// <summary>Writes the current user's favourite reports.</summary>
    public interface IUserFavoriteReportSQLRepository
    {
        /// <summary>Marks a report as a favourite.</summary>
        void Create(UserFavoriteReportDTO favorite);

        /// <summary>Unmarks a favourite report.</summary>
        void Delete(UserFavoriteReportDTO favorite);
    }
}
