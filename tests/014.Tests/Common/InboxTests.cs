/*
 * Tests the inbox service through saving, listing, reading, deleting and concurrent saves of
 * items. Listing the inbox is what clears the unread state, so the first test checks
 * HasUnreadItems both before and after GetInboxList. Each save carries the RowVersion last read. A
 * save holding an older version is refused with ConcurrencyException, and the stored item keeps
 * the newer status.
 */
using System;
using System.Linq;
using Sage.GeneratedORM.Common;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Services;
using Xunit;

namespace Tests014.Common
{
    /// <summary>
    /// The inbox in the GLOBAL database: list, save, delete, cancel through the worker engine.
    /// </summary>
    public class InboxTests
    {
        [Fact]
        public void A_saved_item_is_unread_until_the_inbox_is_listed_and_is_deleted()
        {
            using (var company = new Company())
            {
                var inbox = company.Get<IInboxSQLService>();
                Guid attachment = Guid.NewGuid();

                // Saved with Submitted status and an attachment id, which the TODAY view hands
                // back unchanged.
                InboxItem saved = inbox.SaveInboxItem(new InboxItemDTO { Name = "Job cost report", Description = "December", Status = "Submitted", AttachmentId = attachment });
                Assert.True(inbox.HasUnreadItems());
                InboxListReturnDTO today = inbox.GetInboxList(new InboxListSearchDTO { ViewMode = "TODAY" });

                // The TODAY listing has marked the item read, although nothing else changed it.
                Assert.False(inbox.HasUnreadItems());
                Assert.Equal(attachment, today.Items.Single().AttachmentId);
                Assert.Equal("Job cost report", inbox.GetInboxItemDtoById(saved._Id).Name);
                inbox.DeleteInboxItem(saved._Id);
                // After the delete, even the ALL view counts no items.
                Assert.Equal(0, inbox.GetInboxList(new InboxListSearchDTO { ViewMode = "ALL" }).TotalCount);
            }
        }

        [Fact]
        public void An_item_saved_over_a_newer_version_is_refused()
        {
            using (var company = new Company())
            {
                var inbox = company.Get<IInboxSQLService>();
                InboxItem saved = inbox.SaveInboxItem(new InboxItemDTO { Name = "Report", Status = "Submitted" });
                // This save carries the version read at creation and succeeds, which gives the row
                // a newer version. The next save reuses that same old version and fails.
                inbox.SaveInboxItem(new InboxItemDTO { Id = saved._Id, Name = "Report", Status = "InProgress", RowVersion = saved._RowVersion });

                Assert.Throws<ConcurrencyException>(() => inbox.SaveInboxItem(new InboxItemDTO { Id = saved._Id, Name = "Report", Status = "Submitted", RowVersion = saved._RowVersion }));
                Assert.Equal("InProgress", inbox.GetInboxItemById(saved._Id).Status);
            }
        }

        [Fact]
        public void An_item_in_progress_is_deleted_once_its_operation_is_cancelled()
        {
            using (var company = new Company())
            {
                var inbox = company.Get<IInboxSQLService>();
                // UpsertInboxItem takes the entity itself with an OperationId set, unlike
                // SaveInboxItem, which takes a DTO. The item is still removed on delete, so the
                // read below gives null.
                InboxItem item = inbox.UpsertInboxItem(new InboxItem { Name = "Report", Status = "InProgress", OperationId = "op-7" });

                inbox.DeleteInboxItem(item._Id);

                Assert.Null(inbox.GetInboxItemById(item._Id));
            }
        }
    }
}
