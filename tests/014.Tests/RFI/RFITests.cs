/*
 * Exercises the RFI services through a company container that each test creates and disposes in a
 * using block. Most tests seed the company, save an RFI through the full service, and check what
 * other services then report: document contacts by usage, the next number for the job, the rows
 * removed on delete, and the transmittal template built from an RFI. SaveFirstRFI is the shared
 * save step. Tests that need no contacts, or an unknown contact, build their own PJRFISave.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// The RFI and transmittal jobs through the container: save with contacts and custom fields, next number,
    /// delete with its contacts, custom fields and change request, the transmittal template.
    /// </summary>
    public class RFITests
    {
        /// <summary>
        /// Puts the same id on the contact and on its primary key; the name assertions expect the
        /// service to fill the contact name in from the address book by that id.
        /// </summary>
        private static PJContact Contact(string id)
        {
            return new PJContact { ABContact = new ABContact { Contact_ID = id, PrimaryKey = new ABContactKey { Contact_ID = id } } };
        }

        /// <summary>
        /// Saves RFI "1" on job 1 with a To, a Submitted-by, one CC contact and the custom field
        /// Floor = "3". changeRequestIndex is passed straight into Change_Request_Index, so a test
        /// can point the RFI at a change request row it added.
        /// </summary>
        private static PJRFIFull SaveFirstRFI(Company company, double changeRequestIndex = 0)
        {
            return company.Get<IPJRFIFullService>().Save(new PJRFISave
            {
                PJRFI = new PJRFI { Job_Index = 1, Number = "1", Subject = "Door hardware", Date = new DateTime(2026, 12, 1), Change_Request_Index = changeRequestIndex },
                ToContact = Contact(PJCompany.Ann),
                SubmittedByContact = Contact(PJCompany.Bob),
                CCContacts = new[] { Contact(PJCompany.Cid) },
                CustomFields = new List<KeyValuePairDTO> { new KeyValuePairDTO("Floor", "3") },
            }, true);
        }

        [Fact]
        public void RFI_s_To_contact_is_retrieved_by_its_usage()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);
                PJRFIFull saved = SaveFirstRFI(company);

                // Asking for the To usage must return only the To contact and none of the
                // Submitted-by or CC contacts saved with it.
                var to = company.Get<IPJDocumentContactService>().Retrieve(saved.PJRFI.RFI_Index, PJDocumentContactUsage.To);

                // Address book ids are strings but document contacts carry a Guid, so the expected
                // id is parsed before comparing.
                Assert.Equal(new[] { new Guid(PJCompany.Ann) }, to.Select(c => c.ContactId));
            }
        }

        [Fact]
        public void A_To_contact_associated_with_an_RFI_is_the_RFI_s_To_contact()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);
                // This RFI is saved without contacts, so the association below is its only To
                // link.
                double rfi = company.Get<IPJRFIFullService>().Save(new PJRFISave { PJRFI = new PJRFI { Job_Index = 1, Number = "1", Subject = "Door hardware", Date = new DateTime(2026, 12, 1) } }, true).PJRFI.RFI_Index;

                // A link added after the save must show up when the full RFI entity is rebuilt
                // from storage.
                company.Get<IPJDocumentContactService>().AssociateContacts(rfi, PJDocumentContactUsage.To, new[] { new Guid(PJCompany.Bob) }, 1);

                Assert.Equal("Bob Builder", company.Get<IPJRFIFullService>().GetFullRFIEntity(rfi).ToContact.ABContact.Contact_name);
            }
        }

        [Fact]
        public void RFI_property_list_names_the_RFI_s_fields()
        {
            using (var company = new Company())
            {
                // One table name is asked for, so Single also checks that exactly one metadata
                // entry comes back.
                var keys = company.Get<IDppSQLMetaDataService>().GetPropertyMetadataList(new[] { "PJDRFI" }).Single().MetadataList.Select(m => m.Key);

                Assert.Contains("Subject", keys);
                Assert.Contains("Required_Date", keys);
            }
        }

        [Fact]
        public void RFI_is_saved_with_its_contacts_and_custom_fields_numbered_and_deleted_with_them()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);
                // Adds a change request row with index 5 on job 1, so the RFI saved next can point
                // at it and the delete can be seen to remove it.
                PJCompany.Add(company, "PJD_DOCUMENT_CHANGE_REQUEST", new[] { "CEID", "CEJOBID", "CENUM" }, 5.0, 1.0, "CR1");

                PJRFIFull saved = SaveFirstRFI(company, 5);

                Assert.Equal("Ann Architect", saved.ToContact.ABContact.Contact_name);
                Assert.Equal("Bob Builder", saved.SubmittedByContact.ABContact.Contact_name);
                Assert.Equal(new[] { PJCompany.Cid }, saved.CCContacts.Select(c => c.ABContact.Contact_ID));
                // CC_Field is never set by the test, so the save must fill it from the CC
                // contacts' names.
                Assert.Equal("Cid Consultant", saved.PJRFI.CC_Field);
                // The custom field saved as "Floor" is read back under the key "RCFLOOR".
                Assert.Equal("3", saved.CustomFields.Fields["RCFLOOR"].CurrentValue);
                // RFI "1" now exists on job 1, so the next number for that job is "2".
                Assert.Equal("2", company.Get<IPJRFINextNumberService>().GetNextNumber(1).Number);

                // The delete takes the timestamp returned by the save, not a value the test made
                // up.
                company.Get<IPJRFIFullService>().Delete(new PJRFIDeleteDTO { RFIIndex = saved.PJRFI.RFI_Index, RFIDateTimeStamp = saved.PJRFI.DateTimeStamp });

                // After the delete, the lookup throws, and the contact links, custom field rows
                // and linked change request row below are all gone as well.
                Assert.Throws<ItemNotFoundException>(() => company.Get<IPJRFIFullService>().GetFullRFIEntity(saved.PJRFI.RFI_Index));
                Assert.Empty(company.Rows("PJD_DOCUMENT_DOCUMENT_CONTACT"));
                Assert.Empty(company.Rows("PJD_DOCUMENT_RFI_CUSTOM_FIELDS"));
                Assert.Empty(company.Rows("PJD_DOCUMENT_CHANGE_REQUEST"));
            }
        }

        [Fact]
        public void An_RFI_number_the_job_holds_already_is_refused()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);
                SaveFirstRFI(company);

                // Same job and number "1" as the RFI already saved; Assert.Single below shows the
                // refused save wrote no second row.
                var error = Assert.Throws<ServiceValidationException>(() => company.Get<IPJRFIFullService>().Save(
                    new PJRFISave { PJRFI = new PJRFI { Job_Index = 1, Number = "1", Subject = "Again" } }, true));

                Assert.Contains("already exists", error.Message);
                Assert.Single(company.Rows("PJD_DOCUMENT_RFI"));
            }
        }

        [Fact]
        public void An_RFI_naming_a_contact_the_address_book_does_not_hold_is_refused()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);

                // The To contact id has no address book entry, so validation must fail naming the
                // To role, and no RFI row may be written.
                var error = Assert.Throws<ServiceValidationException>(() => company.Get<IPJRFIFullService>().Save(new PJRFISave
                {
                    PJRFI = new PJRFI { Job_Index = 1, Number = "1", Subject = "Door hardware" },
                    ToContact = Contact("A1B2C3D4-0000-0000-0000-0000000000AA"),
                }, true));

                Assert.Contains("Does not exist: To", error.Message);
                Assert.Empty(company.Rows("PJD_DOCUMENT_RFI"));
            }
        }

        [Fact]
        public void Transmittal_template_from_an_RFI_takes_the_job_s_next_number_and_the_RFI_s_contacts()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);
                // Seeds transmittal "7" on job 1, so the template's number shows the job's next
                // number: 7 + 1 = 8.
                PJCompany.Add(company, "PJD_DOCUMENT_TRANSMITTAL", new[] { "TID", "TJOB", "TNUM" }, 9.0, 1.0, "7");
                PJRFIFull rfi = SaveFirstRFI(company);

                // The template is built from the RFI object the save returned.
                PJTransmittalFull template = company.Get<IPJTransmittalFullService>().GetTemplateFromRFI(rfi);

                Assert.Equal("8", template.PJTransmittal.Number);
                // To and CC come over from the RFI; the Submitted-by contact is in neither list.
                Assert.Equal(new[] { PJCompany.Ann }, template.ToContacts.Select(c => c.ABContact.Contact_ID));
                Assert.Equal(new[] { PJCompany.Cid }, template.CCContacts.Select(c => c.ABContact.Contact_ID));
                // Exactly one item, carrying the RFI's subject as its description and the RFI's
                // number.
                PJTransmittalItem item = Assert.Single(template.PJTransmittalItemList);
                Assert.Equal("Door hardware", item.Description);
                Assert.Equal("1", item.Number);
            }
        }
    }
}
