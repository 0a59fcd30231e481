using System;
using Sage.GeneratedORM.Common;
using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// An inbox item as a client sends and reads it.
    /// </summary>
    public class InboxItemDTO
    {
        /// <summary>
        /// Gets or sets the id of the item; null for a new item.
        /// </summary>
        public Guid? Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the InboxItemStatus name of the item.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the attachment that holds the item's file.
        /// </summary>
        public Guid? AttachmentId { get; set; }

        /// <summary>
        /// Gets or sets the row version read with the item.
        /// </summary>
        public byte[] RowVersion { get; set; }

        /// <summary>
        /// Copies this item into a stored inbox row, or into a new one when there is none.
        /// </summary>
        /// <param name="inboxItem">The stored row, or null.</param>
        /// <returns>The row to save.</returns>
        public InboxItem ToSUDA(InboxItem inboxItem)
        {
            InboxItem row = inboxItem ?? new InboxItem();
            row.Status = Status;
            row.Name = Name;
            row.Description = Description;
            return row;
        }
    }

    /// <summary>
    /// Mapping of a stored inbox row to its DTO.
    /// </summary>
    public static class InboxItemExtensions
    {
        /// <summary>
        /// Copies a stored inbox row into a DTO; null gives null.
        /// </summary>
        /// <param name="inboxItem">The stored row.</param>
        /// <returns>The DTO.</returns>
        public static InboxItemDTO ToItemDTO(this InboxItem inboxItem)
        {
            if (inboxItem == null)
            {
                return null;
            }

            return new InboxItemDTO
            {
                Id = inboxItem._Id,
                Status = inboxItem.Status,
                Name = inboxItem.Name,
                Description = inboxItem.Description,
                AttachmentId = inboxItem.AttachmentId,
                RowVersion = inboxItem._RowVersion
            };
        }
    }
}
