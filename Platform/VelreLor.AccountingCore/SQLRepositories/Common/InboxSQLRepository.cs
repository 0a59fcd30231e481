using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.GeneratedORM.Common;
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The users' inbox items in the GLOBAL database (GLB_COMMON_INBOX_ITEM) and whether a user's inbox has
    /// unread items (GLB_COMMON_INBOX).
    /// </summary>
    public class InboxSQLRepository : IInboxSQLRepository
    {
        private readonly GlobalDatabase _database;
        private readonly PervasiveTable _items;
        private readonly PervasiveTable _inboxes;

        /// <summary>Opens the tables in the container's GLOBAL database.</summary>
        public InboxSQLRepository(IUnityContainer container)
        {
            _database = new GlobalDatabase(container);
            _items = _database.Table("INBOX_ITEM", "_Id");
            _inboxes = _database.Table("INBOX", "User");
        }

        /// <summary>Puts the attachment in the item (none for an empty id).</summary>
        public void AssociateAttachmentToInboxItem(Guid attachmentId, Guid inboxItemId)
        {
            if (attachmentId != Guid.Empty)
            {
                _items.Update(new Dictionary<string, object> { { "_Id", inboxItemId }, { "AttachmentId", attachmentId } });
            }
        }

        /// <summary>Puts the item in the user's inbox.</summary>
        public void AssociateInboxItemToInbox(Guid inboxItemId)
        {
            _items.Update(new Dictionary<string, object> { { "_Id", inboxItemId }, { "User", _database.User } });
        }

        /// <summary>Removes the item.</summary>
        public void DeleteInboxItem(InboxItem item)
        {
            _items.Delete(item._Id.ToString());
        }

        /// <summary>The item; null when there is none.</summary>
        public InboxItem GetInboxItemById(Guid id)
        {
            DataRow row = _items.Find(id.ToString());
            return row == null ? null : Item(row);
        }

        /// <summary>A page of the user's items of a view (ALL, TODAY, LAST7DAYS, LAST30DAYS), by date saved.</summary>
        public InboxListReturnDTO GetInboxList(InboxListSearchDTO search)
        {
            int days = new Dictionary<string, int> { { "TODAY", 0 }, { "LAST7DAYS", 6 }, { "LAST30DAYS", 29 } }.TryGetValue(search.ViewMode.ToUpperInvariant(), out days) ? days : -1;
            List<InboxItem> items = GlobalDatabase.Where(_items, "User", _database.User).Select(Item)
                .Where(i => days < 0 || i.Created.ToLocalTime().Date >= DateTime.Today.AddDays(-days)).ToList();
            IEnumerable<InboxItem> sorted = search.SortDirection == SortDirection.Descending ? items.OrderByDescending(i => i.Created) : items.OrderBy(i => i.Created);
            return new InboxListReturnDTO { Items = GlobalDatabase.Page(sorted, search.Skip, search.Take).Select(i => i.ToItemDTO()).ToList(), TotalCount = items.Count };
        }

        /// <summary>Whether the user's inbox has unread items.</summary>
        public bool HasUnreadItems()
        {
            DataRow inbox = _inboxes.Find(_database.User);
            return inbox != null && (bool)inbox["HasUnreadItems"];
        }

        /// <summary>Adds the item (a new id, saved now) or writes it back, with a new row version.</summary>
        public InboxItem SaveInboxItem(InboxItem item)
        {
            bool added = item._Id == Guid.Empty || _items.Find(item._Id.ToString()) == null;
            item._Id = item._Id == Guid.Empty ? Guid.NewGuid() : item._Id;
            item._RowVersion = GlobalDatabase.NewRowVersion();
            item.Created = added ? DateTime.UtcNow : item.Created;
            var values = new Dictionary<string, object>
            {
                { "_Id", item._Id }, { "_RowVersion", item._RowVersion }, { "Status", item.Status }, { "OperationId", item.OperationId },
                { "Name", item.Name }, { "Description", item.Description }, { "AttachmentId", item.AttachmentId }, { "Created", item.Created },
            };
            if (added)
            {
                _items.Insert(values);
            }
            else
            {
                _items.Update(values);
            }

            return GetInboxItemById(item._Id);
        }

        /// <summary>Marks whether the user's inbox has unread items.</summary>
        public void SetHasUnreadItems(bool hasUnreadItems)
        {
            var values = new Dictionary<string, object> { { "User", _database.User }, { "HasUnreadItems", hasUnreadItems } };
            if (_inboxes.Find(_database.User) == null)
            {
                _inboxes.Insert(values);
            }
            else
            {
                _inboxes.Update(values);
            }
        }

        private static InboxItem Item(DataRow row)
        {
            return new InboxItem
            {
                _Id = (Guid)row["_Id"], _RowVersion = (byte[])row["_RowVersion"], Status = row["Status"] as string, OperationId = row["OperationId"] as string,
                Name = row["Name"] as string, Description = row["Description"] as string, AttachmentId = row["AttachmentId"] as Guid?,
                Created = DateTime.SpecifyKind((DateTime)row["Created"], DateTimeKind.Utc),
            };
        }
    }
}
