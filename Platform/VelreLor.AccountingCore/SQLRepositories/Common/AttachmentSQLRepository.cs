using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Sage.SQL.Common;
using Sage.SUDA.dbo;
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The attachments of the company's database or of the GLOBAL database: files (GLB_COMMON_ATTACHMENT), their
    /// metadata entries (GLB_COMMON_ATTACHMENT_METADATA) and the rows they are tied to (GLB_COMMON_ATTACHMENT_ASSOCIATION).
    /// </summary>
    public class AttachmentSQLRepository : IAttachmentSQLRepository
    {
        private readonly PervasiveTable _attachments;
        private readonly PervasiveTable _metadata;
        private readonly PervasiveTable _associations;

        /// <summary>Opens the tables of the GLOBAL database, or of the company's.</summary>
        public AttachmentSQLRepository(IUnityContainer container, bool useGlobalDatabase)
        {
            string folder = container.Resolve<ISQLConnection>(useGlobalDatabase ? "GLOBAL" : null).Database;
            Directory.CreateDirectory(folder);
            _attachments = new PervasiveTable(folder, "GLB_COMMON_ATTACHMENT", "_Id");
            _metadata = new PervasiveTable(folder, "GLB_COMMON_ATTACHMENT_METADATA", "AttachmentId", "Name");
            _associations = new PervasiveTable(folder, "GLB_COMMON_ATTACHMENT_ASSOCIATION", "AttachmentId", "TableName", "RowId");
        }

        /// <summary>Ties the attachment to a row of a table; false when it is missing or tied already.</summary>
        public bool AssociateAttachment(Guid attachmentId, TableEnumeration table, string rowId)
        {
            if (_attachments.Find(attachmentId.ToString()) == null || _associations.Find(attachmentId.ToString(), table.ToString(), rowId) != null)
            {
                return false;
            }

            _associations.Insert(new Dictionary<string, object> { { "AttachmentId", attachmentId }, { "TableName", table.ToString() }, { "RowId", rowId } });
            return true;
        }

        /// <summary>Unties the attachment from a row; false when it was not tied.</summary>
        public bool RemoveAssociation(Guid attachmentId, TableEnumeration table, string rowId)
        {
            return _associations.Delete(attachmentId.ToString(), table.ToString(), rowId);
        }

        /// <summary>The attachment with its contents (the thumbnail entry's bytes when asked for) and metadata; null when missing.</summary>
        public Attachment DownloadAttachment(Guid id, bool asThumbnail)
        {
            DataRow row = _attachments.Find(id.ToString());
            if (row == null)
            {
                return null;
            }

            var attachment = new Attachment(Convert.ToString(row["Name"]), row["LocalFileName"] as string, row["CreatedBy"] as string, row["ModifiedBy"] as string)
            {
                AccessedBy = row["AccessedBy"] as string, User = row["User"] as string, MetaData = MetaDataOf(id),
            };
            attachment.Contents = asThumbnail ? attachment.MetaData.FirstOrDefault(m => m.Name == "sys-thumbnail")?.Binary : row["Contents"] as byte[];
            return attachment;
        }

        /// <summary>The attachment's description; null when missing.</summary>
        public AttachmentDTO GetAttachment(Guid id)
        {
            DataRow row = _attachments.Find(id.ToString());
            return row == null ? null : ToDTO(row);
        }

        /// <summary>The number of attachments.</summary>
        public long GetCount(AttachmentCountCriteriaDTO criteria)
        {
            return _attachments.Rows().Count;
        }

        /// <summary>Every attachment, by name.</summary>
        public IEnumerable<AttachmentDTO> GetList(AttachmentListCriteriaDTO criteria)
        {
            return _attachments.Rows().Select(ToDTO).OrderBy(a => a.Name, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>Every attachment, by name.</summary>
        public AttachmentRepositorySearchDTO Search(AttachmentSearchDTO search)
        {
            return new AttachmentRepositorySearchDTO { Attachments = GetList(null).ToList() };
        }

        /// <summary>Sets the given metadata entries (by name) of the attachment; null when it is missing.</summary>
        public Attachment UpdateMetadata(Guid attachmentId, ICollection<MetaData> metadata)
        {
            if (_attachments.Find(attachmentId.ToString()) == null)
            {
                return null;
            }

            foreach (MetaData entry in metadata)
            {
                _metadata.Delete(attachmentId.ToString(), entry.Name);
                _metadata.Insert(new Dictionary<string, object> { { "AttachmentId", attachmentId }, { "Name", entry.Name }, { "Text", entry.Text }, { "Integer", entry.Integer }, { "Binary", entry.Binary } });
            }

            _attachments.Update(new Dictionary<string, object> { { "_Id", attachmentId }, { "_RowVersion", GlobalDatabase.NewRowVersion() } });
            return DownloadAttachment(attachmentId, false);
        }

        /// <summary>Stores the attachment under a new id; its contents are the file it was uploaded from when it carries none.</summary>
        public AttachmentDTO UploadAttachment(Attachment attachment)
        {
            Guid id = Guid.NewGuid();
            byte[] contents = attachment.Contents ?? (File.Exists(attachment.LocalFileName) ? File.ReadAllBytes(attachment.LocalFileName) : null);
            _attachments.Insert(new Dictionary<string, object>
            {
                { "_Id", id }, { "_RowVersion", GlobalDatabase.NewRowVersion() }, { "Name", attachment.Name }, { "LocalFileName", attachment.LocalFileName },
                { "Contents", contents }, { "AccessedBy", attachment.AccessedBy }, { "CreatedBy", attachment.CreatedBy }, { "ModifiedBy", attachment.ModifiedBy }, { "User", attachment.User },
            });
            UpdateMetadata(id, attachment.MetaData);
            return GetAttachment(id);
        }

        private List<MetaData> MetaDataOf(Guid id)
        {
            return GlobalDatabase.Where(_metadata, "AttachmentId", id).Select(m => new MetaData
            {
                Name = Convert.ToString(m["Name"]), Text = m["Text"] as string, Integer = m["Integer"] as int?, Binary = m["Binary"] as byte[],
            }).ToList();
        }

        private static AttachmentDTO ToDTO(DataRow row)
        {
            return new AttachmentDTO
            {
                Id = (Guid)row["_Id"], Name = Convert.ToString(row["Name"]), CreatedBy = row["CreatedBy"] as string, ModifiedBy = row["ModifiedBy"] as string,
                Size = (row["Contents"] as byte[])?.LongLength ?? 0,
            };
        }
    }
}
