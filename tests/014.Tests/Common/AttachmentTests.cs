/*
 * Exercises the attachment service resolved from a fresh Company, each test inside a using block
 * so the company is disposed at the end. The first test takes one attachment through upload, a
 * metadata update, a download and association calls, in that order, and checks each result. The
 * second test resolves one service instance with the useGlobalDatabase override and one without
 * it. It then shows that an attachment stored through the first cannot be seen through the second.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Sage.SQL.Common;
using Sage.SUDA.dbo;
using Unity;
using Unity.Resolution;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.Interfaces.Services;
using Xunit;

namespace Tests014.Common
{
    /// <summary>
    /// Attachments: upload, download, associate, metadata, in the company's or the GLOBAL database.
    /// </summary>
    public class AttachmentTests
    {
        [Fact]
        public void An_uploaded_file_is_downloaded_with_its_metadata_and_tied_to_a_row_once()
        {
            using (var company = new Company())
            {
                string file = Path.Combine(company.Folder, "note.txt");
                File.WriteAllText(file, "Site note");
                var attachments = company.Get<IAttachmentSQLService>();

                // Metadata starts empty, so the sys-fileextension entry checked below comes from
                // the service, here ".txt" taken from "note.txt". The second argument is what
                // comes back as CreatedBy.
                AttachmentDTO uploaded = attachments.UploadAttachment(new AttachmentUpload { FileName = "note.txt", LocalFileName = file, MediaType = "text/plain", Metadata = new MetaData[0] }, "alice");
                attachments.UpdateMetadata(uploaded.Id, new[] { new MetaData { Name = "description", Text = "North lot" } });
                Attachment downloaded = attachments.DownloadAttachment(uploaded.Id, false);

                Assert.Equal("Site note", Encoding.UTF8.GetString(downloaded.Contents));
                Assert.Equal("alice", downloaded.CreatedBy);
                Assert.Equal("North lot", downloaded.MetaData.Single(m => m.Name == "description").Text);
                Assert.Equal(".txt", downloaded.MetaData.Single(m => m.Name == "sys-fileextension").Text);
                // Associating the same attachment with the same table and key twice returns true
                // and then false, so no second link is made. Removing the link returns true, and
                // an id that was never uploaded gets false.
                Assert.True(attachments.AssociateAttachment(uploaded.Id, (TableEnumeration)3, "100"));
                Assert.False(attachments.AssociateAttachment(uploaded.Id, (TableEnumeration)3, "100"));
                Assert.True(attachments.RemoveAssociation(uploaded.Id, (TableEnumeration)3, "100"));
                Assert.False(attachments.AssociateAttachment(Guid.NewGuid(), (TableEnumeration)3, "100"));
            }
        }

        [Fact]
        public void The_GLOBAL_databases_attachments_are_apart_from_the_companys()
        {
            using (var company = new Company())
            {
                var global = company.Container.Resolve<IAttachmentSQLService>(new ParameterOverride("useGlobalDatabase", true));
                var local = company.Get<IAttachmentSQLService>();

                // Contents is given directly and no file is written for this upload, so the stored
                // bytes are the three zeros.
                AttachmentDTO uploaded = global.UploadAttachment(new AttachmentUpload { FileName = "a.txt", LocalFileName = "a.txt", Contents = new byte[3], Metadata = new MetaData[0] });

                // A count of one after a single upload shows this service's store held nothing
                // before it.
                Assert.Equal(1, global.GetCount(new AttachmentCountCriteriaDTO()));
                Assert.Null(local.GetAttachment(uploaded.Id));
                Assert.Null(local.DownloadAttachment(uploaded.Id, false));
            }
        }
    }
}
