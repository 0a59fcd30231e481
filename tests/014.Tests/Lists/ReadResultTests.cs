/*
 * Checks that read and search services map stored columns into the fields of the DTOs they return.
 * Rows go into the company's tables through Insert, with numeric index columns as doubles. Links
 * between tables are set by hand, such as a detail's parent index or a job's distribution-list id.
 * Roles instead come from an XML file under the company folder. Each test then asks one or more
 * services for the seeded data and compares specific properties, and one test checks that a sort
 * field unknown to the distribution-list view is refused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.Interfaces.Service.AR;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// The read and search services hand the host the fields of the rows they find.
    /// </summary>
    public class ReadResultTests
    {
        [Fact]
        public void Tax_groups_and_roles_carry_their_fields()
        {
            using (var company = new Company())
            {
                Insert(company, "TXM_MASTER_TAX_GROUP_GENERAL", "GTAXGRP", "CA", "GDESC", "California");
                var roles = new DataSet("Security");
                // The DataSet is named Security and holds a Role table with ROLEID, ROLE and
                // DESCRIPTION columns. The Security directory is created first because WriteXml
                // with a path does not create missing directories.
                roles.Tables.Add("Role").Columns.AddRange(new[] { new DataColumn("ROLEID"), new DataColumn("ROLE"), new DataColumn("DESCRIPTION") });
                // r2 is added before r1.
                roles.Tables["Role"].Rows.Add("r2", "Super", "Superintendents");
                roles.Tables["Role"].Rows.Add("r1", "PM", "Project managers");
                Directory.CreateDirectory(Path.Combine(company.Folder, "Security"));
                roles.WriteXml(Path.Combine(company.Folder, "Security", "security.xml"));

                APMTaxGroupDTO group = company.Get<IAPTaxGroupSQLService>().GetList(new APMTaxGroupListSearchDTO()).Single();
                // Take = 1 asks for a one-item page, while TotalCount still counts both roles.
                LookupResponse<SecurityRole> page = company.Get<IRoleSQLService>().GetRoleList(new RoleListDTO { Take = 1 });

                Assert.Equal(new[] { "CA", "California" }, new[] { group.TaxGroup, group.Description });
                // The page's single item is r1/PM even though r2 was written first, so the roles
                // come back ordered rather than in file order. TotalCount is 2, compared here as a
                // string.
                Assert.Equal(new[] { "r1", "PM", "Project managers", "2" }, new[] { page.Items.Single().Guid, page.Items[0].Role, page.Items[0].Description, page.TotalCount.ToString() });
            }
        }

        [Fact]
        public void Change_order_searches_carry_their_rows()
        {
            using (var company = new Company())
            {
                // The index columns COID, CCID and CCDID are doubles. The detail's CCDCCID of 2.0
                // points it at commitment change order 2.
                Insert(company, "PJD_DOCUMENT_CHANGE_ORDER", "COID", 1.0, "COJOB", "J-1", "CONUM", "001", "CODESC", "Extra footing");
                Insert(company, "PJD_DOCUMENT_COMMITMENT_CO", "CCID", 2.0, "CCC", "C-1", "CCNUM", "1", "CCSTAT", (short)1);
                Insert(company, "PJD_DOCUMENT_COMMITMENT_CO_DETAIL", "CCDID", 3.0, "CCDCCID", 2.0, "CCDDESC", "Rebar", "CCDAMT", 250.0);

                PJDChangeOrderItemDTO changeOrder = company.Get<IPJDChangeOrderSQLService>().Search(new PJDChangeOrderListSearchDTO()).Items.Single();
                // The stored CCSTAT of 1 must match the status text "pending" in the search, and
                // it is reported back as StatusText "Pending".
                PJDCommitmentChangeOrderItemDTO commitmentCO = company.Get<IPJDCommitmentChangeOrderSQLService>()
                    .Search(new PJDCommitmentChangeOrderListSearchDTO { Statuses = new List<string> { "pending" } }).Items.Single();
                // The detail search filters by commitmentCOIndex 2, the CCID written above.
                PJDCommitmentChangeOrderDetailItemDTO detail = company.Get<IPJDCommitmentChangeOrderDetailSQLService>()
                    .Search(new PJDCommitmentChangeOrderDetailListSearchDTO { commitmentCOIndex = 2 }).Items.Single();

                Assert.Equal(new[] { "J-1", "001", "Extra footing" }, new[] { changeOrder.Job, changeOrder.Number, changeOrder.Description });
                Assert.Equal(new[] { "C-1", "Pending" }, new[] { commitmentCO.Commitment, commitmentCO.StatusText });
                Assert.Equal(250.0, detail.Amount);
            }
        }

        [Fact]
        public void Address_book_searches_and_distribution_lists_carry_their_contacts()
        {
            using (var company = new Company())
            {
                // Three fresh Guid strings: acme for the company, bob for the person, and list for
                // the job's distribution list.
                string acme = Guid.NewGuid().ToString(), bob = Guid.NewGuid().ToString(), list = Guid.NewGuid().ToString();
                Insert(company, "ABM_MASTER_CONTACT", "CTID", bob, "CTNAME", "Bob", "CTTYPE", (short)1);
                Insert(company, "ABM_MASTER_COMPANY", "CCTID", acme, "CNAME", "Acme", "CSORTAS", "ACME");
                Insert(company, "ABM_MASTER_PERSON", "PCTID", bob, "PNAME", "Bob", "PSORTAS", "BOB");
                // These two group-member rows place bob under the acme company and under the
                // distribution list.
                Insert(company, "ABM_MASTER_GROUP_MEMBER", "GMGCTID", acme, "GMCTID", bob, "GMCTNAM", "Bob", "GMTYPE", (short)1);
                Insert(company, "ABM_MASTER_GROUP_MEMBER", "GMGCTID", list, "GMCTID", bob, "GMCTNAM", "Bob", "GMTYPE", (short)1);
                // JDSTLST links job J-1 to the list id, and the contact-list row below ties job
                // index 1 to bob with role Foreman.
                Insert(company, "PJM_MASTER_JOB", "JID", 1.0, "JNUM", "J-1", "JNAME", "Tower", "JCITY", "Reno", "JDSTLST", list);
                Insert(company, "PJM_MASTER_JOB_CONTACT_LIST", "JCLJID", 1.0, "JCLID", 1.0, "JCLCNID", bob, "JCLROLE", "Foreman");
                var book = company.Get<IAddressBookSQLService>();
                // One search object serves all three contact searches, sorted by SortAs with at
                // most 10 items.
                var search = new AdvancedSearchDTO { Take = 10, SortBy = "SortAs" };

                Assert.Equal("Acme", book.SearchCompanyContacts(search).Items.Single().Company_Name);
                Assert.Equal("BOB", book.SearchPersonContacts(search).Items.Single().Sort_As);
                // The person-company search reports Acme, which is reachable only through the acme
                // group-member row.
                Assert.Equal("Acme", book.SearchPersonCompanyContacts(search).Items.Single().Company_Name);
                Assert.Equal("Bob", book.GetContactById(bob).Contact_Name);
                // The job contact list search by JobIndex 1 must yield exactly one contact, Bob
                // with role Foreman.
                Assert.Equal(new[] { "Bob", "Foreman" }, book.AdvancedSearch(new JCLAdvancedSearchDTO { JobIndex = 1 }).Select(c => new[] { c.Contact_Name, c.Role }).Single());
                // The distribution list is found from job number J-1 through its JDSTLST id and is
                // sorted by ContactName. Its one member is Bob.
                Assert.Equal("Bob", company.Get<IPJJobDistributionListSQLService>().GetListOfDLsByJob(new PJJobDistributionListDTO { JobNumber = "J-1", SortField = "ContactName" }).Items.Single().Contact_Name);
                Assert.Equal("Reno", company.Get<IPJMJobSQLService>().JobAdvancedSearch(new JobAdvancedSearchDTO()).Single().City);
            }
        }

        [Fact]
        public void Distribution_list_refuses_a_sort_field_its_view_lacks()
        {
            using (var company = new Company())
            {
                Insert(company, "PJM_MASTER_JOB", "JID", 1.0, "JNUM", "J-1");

                // Job J-1 exists, so the ValidationException comes from SortField Phone, not from
                // a missing job.
                Assert.Throws<ValidationException>(() => company.Get<IPJJobDistributionListSQLService>().GetListOfDLsByJob(new PJJobDistributionListDTO { JobIndex = 1, SortField = "Phone" }));
            }
        }

        [Fact]
        public void Commitment_items_and_change_request_lookups_carry_their_rows()
        {
            using (var company = new Company())
            {
                Insert(company, "PJM_MASTER_JOB", "JID", 1.0, "JNUM", "J-1");
                // CIITEMNUMBER is stored as a ushort and the commitment key C-1 as a string,
                // unlike the double index columns.
                Insert(company, "JCM_MASTER_COMMITMENT_ITEM", "CICOMMITMENT", "C-1", "CIITEMNUMBER", (ushort)1, "CIDESCRIPTION", "Concrete", "CIAMOUNT", 900.0);
                // Change request 4 belongs to job index 1. The add-on (ACEID 4) and the document
                // contact (DID 4) both point back at it.
                Insert(company, "PJD_DOCUMENT_CHANGE_REQUEST", "CEID", 4.0, "CEJOBID", 1.0, "CEJOB", "J-1", "CENUM", "CR-1", "CEDESC", "Owner change", "CESTAT", (short)1);
                Insert(company, "PJD_DOCUMENT_ADD_ON", "AINDEX", 5.0, "ACEID", 4.0, "ADESC", "Overhead", "APCT", 10.0);
                Insert(company, "PJD_DOCUMENT_DOCUMENT_CONTACT", "DID", 4.0, "DCTYPE", (short)1, "DSEQ", 1u, "DCID", "c-1");
                var changeRequests = company.Get<IPJChangeRequestSQLService>();

                Assert.Equal(900.0, company.Get<IJCMCommitmentListViewSQLService>().CommitmentItemSearch(new JCMCommitmentItemSearchDTO { Commitment = "C-1" }).Items.Single().Amount);
                // The list is filtered by job index 1, sorted by Number, and asks for only the Job
                // column, yet Description must still be filled.
                Assert.Equal("Owner change", changeRequests.GetChangeRequests(new PJChangeRequestListDTO { Job = 1, SortField = "Number", Columns = new[] { "Job" } }).Single().Description);
                Assert.Equal(10.0, changeRequests.GetChangeRequestAddOns(new PJCRPriceCostEstimateListDTO { ChangeRequestIndex = 4 }).Single().Price_Percent);
                Assert.Equal("c-1", changeRequests.GetContactRecordsByID(4).Single().Contact_ID);
                // ARMSettings only has to be non-null. The DPP metadata for PJFLabor must include
                // Regular_Hours_Worked among its keys.
                Assert.NotNull(company.Get<IARService>().ARMSettings);
                Assert.Contains("Regular_Hours_Worked", company.Get<IDppSQLMetaDataService>().GetPropertyMetadataList(new[] { "PJFLabor" }).Single().MetadataList.Select(m => m.Key));
            }
        }

        /// <summary>
        /// Builds one row from alternating column names and values and writes it with
        /// PervasiveTable, also passing the first column name. An odd or empty argument list throws
        /// IndexOutOfRangeException, and a repeated column keeps its last value.
        /// </summary>
        private static void Insert(Company company, string table, params object[] columnsAndValues)
        {
            var row = new Dictionary<string, object>();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            }

            new PervasiveTable(company.Folder, table, (string)columnsAndValues[0]).Insert(row);
        }
    }
}
