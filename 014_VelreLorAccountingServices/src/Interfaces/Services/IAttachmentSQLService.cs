using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Common;
using Sage.SQL.Common;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Attachment Service for UA
    /// </summary>
    public interface IAttachmentSQLService
    {
        /// <summary>
        /// Attaches an attachment to the specified key.
        /// </summary>
        /// <param name="attachmentId">The attachment to attach.</param>
        /// <param name="table">The type of table that the attachment has a relationship with.</param>
        /// <param name="rowId">The key on the relationship with the type of table.</param>
        /// <returns>A boolean indicating success.</returns>
        bool AssociateAttachment(System.Guid attachmentId, Sage.SUDA.dbo.TableEnumeration table, string rowId);

        /// <summary>
        /// Downloads the attachment as an attachment object.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="asThumbnail">Whether to download the attachment as a thumbnail. True if the attachment is an image, false otherwise.</param>
        /// <returns></returns>
        Sage.SQL.Common.Attachment DownloadAttachment(System.Guid id, bool asThumbnail);

        /// <summary>
        ///  Gets the attachment entity associated with the provided id.
        /// </summary>
        /// <param name="id">The id of the attachment to retrieve.</param>
        /// <returns>Attachment</returns>
        AttachmentDTO GetAttachment(System.Guid id);


        /// <summary>
        /// Gets the count of attachments that meet the criteria provided.
        /// <para>Criteria: <see cref="AttachmentCountCriteriaDTO"/></para>
        /// </summary>
        /// <param name="countCriteria">The list search criteria.</param>
        /// <returns>Attachment</returns>
        long GetCount(AttachmentCountCriteriaDTO countCriteria);

        /// <summary>
        /// Gets all the attachments that meet the criteria provided.
        /// <para>Criteria: <see cref="AttachmentListCriteriaDTO"/></para>
        /// </summary>
        /// <param name="listCriteria">The list search criteria.</param>
        /// <returns>Attachment</returns>
        IEnumerable<AttachmentDTO> GetList(AttachmentListCriteriaDTO listCriteria);

        /// <summary>
        /// Removes an association between an attachment and the specified key.
        /// </summary>
        /// <param name="attachmentId">The attachment to remove.</param>
        /// <param name="table">The type of table that the association has.</param>
        /// <param name="rowId">The key on the relationship with the type of table.</param>
        /// <returns>A boolean indicating success.</returns>
        bool RemoveAssociation(System.Guid attachmentId, Sage.SUDA.dbo.TableEnumeration table, string rowId);

        /// <summary>
        /// Searches for attachments using the parameters provided. 
        /// </summary>
        /// <param name="dto">Contains the search parameters (<see cref="AttachmentSearchDTO"/>).</param>
        /// <returns>Attachment</returns>
        AttachmentRepositorySearchDTO Search(AttachmentSearchDTO dto);

        /// <summary>
        /// Updates the metadata of an attachment 
        /// </summary>
        /// <param name="attachmentId">The id of the attachment to update.</param>
        /// <param name="metadata">The Desired new metadata state of the attachment.</param>
        Sage.SQL.Common.Attachment UpdateMetadata(System.Guid attachmentId, ICollection<MetaData> metadata);

        /// <summary>
        /// Uploads the attachment.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>
        ///   <see cref="VelreLor.AccountingCore.DTO.AttachmentDTO"/>
        /// </returns>
        VelreLor.AccountingCore.DTO.AttachmentDTO UploadAttachment(AttachmentUpload dto);

        /// <summary>
        /// Uploads the attachment.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="uploadingUsersName"></param>
        /// <returns>
        ///   <see cref="VelreLor.AccountingCore.DTO.AttachmentDTO"/>
        /// </returns>
        VelreLor.AccountingCore.DTO.AttachmentDTO UploadAttachment(AttachmentUpload dto, string uploadingUsersName);
    }
}
