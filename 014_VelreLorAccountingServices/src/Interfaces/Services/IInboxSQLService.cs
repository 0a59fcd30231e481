using VelreLor.AccountingCore.DTO;
using Sage.GeneratedORM.Common;
using System;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Inbox Service.
    /// </summary>
    public interface IInboxSQLService
    {
        /// <summary>
        /// This method is used to get the Inbox list.
        /// </summary>
        /// <param name="searchDTO"></param>
        /// <returns></returns>
        InboxListReturnDTO GetInboxList(InboxListSearchDTO searchDTO);

        /// <summary>
        /// Save Inbox item
        /// </summary>
        /// <returns></returns>
        InboxItem SaveInboxItem(InboxItemDTO inboxItemDTO);

        /// <summary>
        /// Gets an InboxItem by key.
        /// </summary>
        /// <param name="inboxItemId"></param>
        /// <returns></returns>
        InboxItem GetInboxItemById(Guid inboxItemId);

        /// <summary>
        /// Gets an InboxItem by key as a DTO.
        /// </summary>
        /// <param name="inboxItemId"></param>
        /// <returns></returns>
        InboxItemDTO GetInboxItemDtoById(Guid inboxItemId);

        /// <summary>
        /// Delete an Inbox item
        /// </summary>
        /// <param name="id"></param>
        void DeleteInboxItem(Guid id);

        /// <summary>
        /// Whether Inbox has unread items
        /// </summary>
        /// <returns></returns>
        bool HasUnreadItems();

        /// <summary>
        /// Upserts an inbox item
        /// </summary>
        /// <param name="inboxItem"></param>
        /// <returns></returns>
        InboxItem UpsertInboxItem(InboxItem inboxItem);
    }
}
