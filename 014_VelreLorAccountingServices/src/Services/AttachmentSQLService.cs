/*
 * Wraps an attachment repository and mostly forwards calls unchanged. The repository is resolved
 * from Unity with a useGlobalDatabase override, which the single-argument constructor sets to
 * false. Search, count, list and metadata calls reject a null argument first. UploadAttachment
 * does the real work: it builds an Attachment from the upload, stamps the uploader's name, copies
 * the caller's metadata and appends a fixed set of system and default metadata entries before
 * saving.
 */
using System;
using VelreLor.AccountingCore.DTO;
using Unity; using Unity.Resolution;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Common;
using Sage.SUDA.dbo;
using Sage.SQL.Common;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.DTO;
using System.Collections.Generic;
using System.IO;

namespace VelreLor.AccountingServices.Services
{
    public class AttachmentSQLService : IAttachmentSQLService
    {
        private readonly IAttachmentSQLRepository _repository;
        public AttachmentSQLService(IUnityContainer container) :
            this(container, useGlobalDatabase: false)
        { }

        public AttachmentSQLService(IUnityContainer container, bool useGlobalDatabase)
        {
            // ParameterOverride hands useGlobalDatabase to the repository constructor parameter of
            // that name, so the name must match that constructor's parameter.
            _repository = container.Resolve<IAttachmentSQLRepository>(new ParameterOverride("useGlobalDatabase", useGlobalDatabase));
        }

        public bool AssociateAttachment(Guid attachmentId, TableEnumeration table, string rowId)
        {
            return _repository.AssociateAttachment(attachmentId, table, rowId);
        }

        public Attachment DownloadAttachment(Guid id, bool asThumbnail)
        {
            return _repository.DownloadAttachment(id, asThumbnail);
        }

        public AttachmentDTO GetAttachment(Guid id)
        {
            return _repository.GetAttachment(id);
        }

        public Int64 GetCount(AttachmentCountCriteriaDTO countCriteria)
        {
            if (countCriteria == null)
                throw new ArgumentNullException(nameof(countCriteria));

            return _repository.GetCount(countCriteria);
        }

        public IEnumerable<AttachmentDTO> GetList(AttachmentListCriteriaDTO listCriteria)
        {
            if (listCriteria == null)
                throw new ArgumentNullException(nameof(listCriteria));

            return _repository.GetList(listCriteria);
        }

        public bool RemoveAssociation(Guid attachmentId, TableEnumeration table, string rowId)
        {
            return _repository.RemoveAssociation(attachmentId, table, rowId);
        }

        public AttachmentRepositorySearchDTO Search(AttachmentSearchDTO dto)
        {
            if (dto == null)
                throw new ArgumentNullException(nameof(dto));

            return _repository.Search(dto);
        }

        public Attachment UpdateMetadata(Guid attachmentId, ICollection<MetaData> metadata)
        {
            if (metadata == null)
                throw new ArgumentNullException(nameof(metadata));

            return _repository.UpdateMetadata(attachmentId, metadata);
        }

        public AttachmentDTO UploadAttachment(AttachmentUpload dto, string uploadingUsersName)
        {
            if (dto == null)
                throw new ArgumentNullException(nameof(dto));

            var attachment = new Attachment(dto.FileName, dto.LocalFileName, "--", "--");
            // With a null name, the four user fields keep whatever the Attachment constructor set;
            // the single-argument UploadAttachment always takes this path.
            if (uploadingUsersName != null)
            {
                attachment.AccessedBy = uploadingUsersName;
                attachment.CreatedBy = uploadingUsersName;
                attachment.ModifiedBy = uploadingUsersName;
                attachment.User = uploadingUsersName;
            }

            // Caller metadata goes in first, so the system entries below follow it; a null
            // dto.Metadata makes this loop throw.
            foreach (MetaData metadatum in dto.Metadata)
            {
                attachment.MetaData.Add(metadatum);
            }

            attachment.MetaData.Add(new MetaData()
            {
                Name = "sys-mediatype",
                Text = dto.MediaType
            });

            // Both sys-originalfilename and filename hold the name without its extension; for
            // example, "report.pdf" gives "report" here and ".pdf" as sys-fileextension.
            attachment.MetaData.Add(new MetaData()
            {
                Name = "sys-originalfilename",
                Text = Path.GetFileNameWithoutExtension(dto.FileName)
            });

            attachment.MetaData.Add(new MetaData()
            {
                Name = "sys-fileextension",
                Text = Path.GetExtension(dto.FileName)
            });

            attachment.MetaData.Add(new MetaData()
            {
                Name = "sys-thumbnail",
                Binary = dto.Thumbnail
            });

            attachment.MetaData.Add(new MetaData()
            {
                Name = "filename",
                Text = Path.GetFileNameWithoutExtension(dto.FileName)
            });

            // The description entry is added with only a name, so a new attachment starts with no
            // description text.
            attachment.MetaData.Add(new MetaData()
            {
                Name = "description"
            });

            // The size is the length of Contents, or null when no contents were supplied.
            attachment.MetaData.Add(new MetaData()
            {
                Name = "sys-filesize",
                Integer = dto.Contents?.Length
            });

            return _repository.UploadAttachment(attachment);
        }

        /// <summary>
        /// Behaves like the two-argument overload with no uploader name.
        /// </summary>
        public AttachmentDTO UploadAttachment(AttachmentUpload dto)
        {
            return UploadAttachment(dto, null);
        }
    }
}
