/*
 * Declares report inbox item tracking: create an item with a starting status, then set its
 * operation id, change its status, or mark it completed with the generated attachment, each
 * addressing the item by a Guid id.
 */
using System;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    public interface IInboxReportStatusSQLService
    {
        Guid CreateReportInboxItemWithInitialStatus(ReportDefinition reportDefinition, string companyId, InboxItemStatus initialStatus = InboxItemStatus.StartRequested);

        void SetInboxItemOperationId(Guid inboxItemId, string operationId);

        void SetInboxItemStatus(Guid inboxItemId, InboxItemStatus status);

        void SetReportInboxItemCompleted(Guid inboxItemId, AttachmentDTO generatedReportAttachment);

    }
}
