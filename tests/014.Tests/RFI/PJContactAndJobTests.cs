/*
 * Drives PJ document contacts, job contact lists, PJ jobs, sectioned numbers and JC metadata
 * through services from the company container. Most tests start from PJCompany.Seed: contacts Ann,
 * Bob and Cid, job 100 at index 1 with its contact list group, and a key factory entry of 1 for PJ
 * Job. Tests that need a document first save an RFI on job index 1 and use the index it returns.
 * Jobs added through IPJJobFullService get index 2 and are read back through the service, the PJ
 * job agents or the raw PJM_MASTER_JOB rows. Row-level security is set up only after the
 * restricted job row is written.
 */
using System;
using System.Data;
using System.Linq;
using Sage.AOF;
using Sage.Business.ELNETIA.ProjectManagement;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.JC.MetaData;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// Document contacts, the job contact list, PJ jobs, sectioned numbers and JC field metadata through the container.
    /// </summary>
    public class PJContactAndJobTests
    {
        /// <summary>
        /// Saves an RFI numbered 1 on job index 1 (the seeded job 100) and returns the RFI_Index of
        /// the saved result.
        /// </summary>
        private static double SaveRFI(Company company)
        {
            return company.Get<IPJRFIFullService>().Save(new PJRFISave { PJRFI = new PJRFI { Job_Index = 1, Number = "1", Subject = "Door hardware" } }, true).PJRFI.RFI_Index;
        }

        [Fact]
        public void Document_contacts_are_associated_retrieved_and_deleted()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);
                double rfi = SaveRFI(company);
                var contacts = company.Get<IPJDocumentContactService>();

                // Bob is a seeded contact, so associating him under the To usage succeeds, and
                // Retrieve for To then returns exactly that one entry.
                contacts.AssociateContacts(rfi, PJDocumentContactUsage.To, new[] { new Guid(PJCompany.Bob) }, 1);

                PJDocumentContactEntry entry = Assert.Single(contacts.Retrieve(rfi, PJDocumentContactUsage.To));
                Assert.Equal(new Guid(PJCompany.Bob), entry.ContactId);
                Assert.Equal(PJDocumentType.RFI, entry.DocumentType);

                // Delete works by document and usage. The empty Retrieve afterwards shows that no
                // To entry remains.
                contacts.Delete(rfi, PJDocumentContactUsage.To);
                Assert.Empty(contacts.Retrieve(rfi, PJDocumentContactUsage.To));
            }
        }

        [Fact]
        public void A_document_contact_the_address_book_does_not_hold_is_refused()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);
                double rfi = SaveRFI(company);

                // The AA id is not among the seeded contacts, so the call throws
                // ValidationException. The empty PJD_DOCUMENT_DOCUMENT_CONTACT table shows no row
                // was written before the refusal.
                Assert.Throws<ValidationException>(() => company.Get<IPJDocumentContactService>()
                    .AssociateContacts(rfi, PJDocumentContactUsage.To, new[] { new Guid("A1B2C3D4-0000-0000-0000-0000000000AA") }, 1));
                Assert.Empty(company.Rows("PJD_DOCUMENT_DOCUMENT_CONTACT"));
            }
        }

        [Fact]
        public void Job_contact_list_gets_a_contact_lists_it_and_drops_it()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);
                var list = company.Get<IPJJCLGroupService>();

                // AddContactsToJob reports success as true. The listed name comes from Bob's
                // ABM_MASTER_CONTACT row.
                Assert.True(list.AddContactsToJob(new PJJobJCLAddDTO { JobIndex = 1, ABContacts = new[] { PJCompany.Bob }.ToList() }));
                Assert.Equal(new[] { "Bob Builder" }, list.GetContactsForJob(1).Select(m => m.Contact_Name));

                // Removing Bob must clear both the service's list and the underlying
                // PJM_MASTER_JOB_CONTACT_LIST table.
                list.DeleteContactFromJob(1, PJCompany.Bob);
                Assert.Empty(list.GetContactsForJob(1));
                Assert.Empty(company.Rows("PJM_MASTER_JOB_CONTACT_LIST"));
            }
        }

        [Fact]
        public void PJ_jobs_are_added_under_the_key_factory_s_next_index_read_and_updated()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);
                var jobs = company.Get<IPJJobFullService>();

                // The seeded key factory holds 1 for PJ Job, so the new job 200 gets index 2 (1 +
                // 1), not a value taken from its number.
                jobs.Add(new PJJob { Job = "200", Description = "Harbour bridge" });
                PJJob job = jobs.GetByJcJob("200");
                Assert.Equal(2, job.JobIndex);
                job.Description = "Harbour bridge, phase 2";
                jobs.Update(job);

                Assert.Equal("Harbour bridge, phase 2", jobs.Get(2).Description);
                // GetAllPJJobs returns the seeded 100 before the new 200. With no security set up,
                // job 200 is not denied, and PJJobExistsAsync finds it.
                Assert.Equal(new[] { "100", "200" }, jobs.GetAllPJJobs().Select(j => j.Job));
                Assert.False(jobs.JobRLSAccessDenied("200"));
                Assert.True(company.Get<IPJService>().PJJobExistsAsync("200").Result);
            }
        }

        [Fact]
        public void A_PJ_job_added_through_the_service_is_read_and_updated_through_the_job_agents()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);
                company.Get<IPJJobFullService>().Add(new PJJob { Job = "200", Description = "Harbour bridge" });
                // The agents share state only through the TaskSession. PJJobID names the job to
                // load, GetPJJob leaves a DataSet under PJData, and UpdatePJJob writes that
                // DataSet's row back. The edits must therefore be made on that same DataSet
                // between the two activations.
                var agents = new PJAgentFactory();
                var workingSet = new TaskSession();
                workingSet.SetValue("PJJobID", "200");

                agents.GetAgent("GetPJJob").Activate(workingSet);
                DataRow row = ((DataSet)workingSet.GetValue("PJData")).Tables["PJJobTable"].Rows[0];
                // A job added through the service starts with JSTATUS 0.
                Assert.Equal((short)0, row["JSTATUS"]);
                row["JSTATUS"] = (short)2;
                row["JDESC"] = "Harbour bridge, phase 2";
                agents.GetAgent("UpdatePJJob").Activate(workingSet);

                Assert.Equal("Harbour bridge, phase 2", company.Get<IPJJobFullService>().Get(2).Description);
                // Both the service view (the new description) and the raw table row (JSTATUS 2)
                // must show the agent's update.
                Assert.Equal((short)2, company.Rows("PJM_MASTER_JOB").Single(r => (string)r["JNUM"] == "200")["JSTATUS"]);
            }
        }

        [Fact]
        public void A_job_made_by_Add_takes_an_RFI_s_contact_on_its_contact_list()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);
                company.Get<IPJJobFullService>().Add(new PJJob { Job = "200", Description = "Harbour bridge" });
                var ann = new PJContact { ABContact = new ABContact { Contact_ID = PJCompany.Ann, PrimaryKey = new ABContactKey { Contact_ID = PJCompany.Ann } } };

                // Job_Index 2 is the job added above. Saving the RFI with Ann as ToContact must
                // leave Ann as the only name on that job's contact list.
                company.Get<IPJRFIFullService>().Save(new PJRFISave { PJRFI = new PJRFI { Job_Index = 2, Number = "1", Subject = "Deck" }, ToContact = ann }, true);

                Assert.Equal(new[] { "Ann Architect" }, company.Get<IPJJCLGroupService>().GetContactsForJob(2).Select(m => m.Contact_Name));
            }
        }

        [Fact]
        public void Row_level_security_refuses_a_job_of_another_role_and_a_check_without_a_job_and_an_update_of_an_unnumbered_job_are_refused()
        {
            using (var company = new Company())
            {
                PJCompany.Seed(company);

                // An empty job number is refused with ArgumentNullException rather than treated as
                // an unknown job.
                Assert.Throws<ArgumentNullException>(() => company.Get<IPJJobFullService>().JobRLSAccessDenied(string.Empty));
                // Job 300 carries JSECID Managers, and company.Security() is called only after
                // this row exists. Afterwards job 300 is denied, while the seeded job 100, which
                // has no JSECID, is not.
                PJCompany.Add(company, "PJM_MASTER_JOB", new[] { "JID", "JNUM", "JDESC", "JSECID" }, 2.0, "300", "Vault", "Managers");
                company.Security();
                Assert.True(company.Get<IPJService>().PJJobRLSAccessDeniedAsync("300").Result);
                Assert.False(company.Get<IPJService>().PJJobRLSAccessDeniedAsync("100").Result);
                // A job given only its number, with no index, fails inside the async update. Wait
                // wraps that failure in an AggregateException whose inner exception is a
                // DataException.
                var error = Assert.Throws<AggregateException>(() => company.Get<IPJService>().UpdatePJJobAsync(new PJJob { Job = "100" }).Wait());
                Assert.IsType<DataException>(error.InnerException);
                // Index 7 matches no stored job, so the synchronous Update throws
                // DataConflictWithObjectException.
                Assert.Throws<DataConflictWithObjectException>(() => company.Get<IPJJobFullService>().Update(new PJJob { JobIndex = 7, Job = "700" }));
            }
        }

        [Fact]
        public void Sectioned_numbers_increment_their_last_section_and_sort_by_sections()
        {
            using (var company = new Company())
            {
                var numbers = company.Get<IPJSectionedNumberService>();

                // Only the last section changes: A-9 keeps its A- prefix, and 9 + 1 gives A-10.
                Assert.Equal("A-10", numbers.IncrementLast("A-9"));
                // Plain ordinal comparison puts "10" before "2". The sort keys must reverse that,
                // so section 2 sorts first.
                Assert.True(string.CompareOrdinal(numbers.SortKey("2"), numbers.SortKey("10")) < 0);
            }
        }

        [Fact]
        public void JC_cost_code_metadata_names_the_cost_code_fields()
        {
            using (var company = new Company())
            {
                // AccumulateAs must be among the keys of the metadata built by the cost code
                // service.
                Assert.Contains("AccumulateAs", company.Get<IJCMCostCodeMetaDataService>().CreateMetadata().Keys);
            }
        }
    }
}
