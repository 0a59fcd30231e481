/*
 * Exercises SQL read services resolved from a disposable company's container. Rows are written
 * straight into the company's data tables with PervasiveTable, then a service is asked to list or
 * look them up. Most tests check refusals instead: a negative skip, a null search, a status
 * outside the accepted set, and a job number or contact id with no stored row. Each test builds
 * its own Company in a using block, which disposes it when the test ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// The mobile read services whose SQL repositories read tax groups, roles, change orders and distribution lists,
    /// through the container.
    /// </summary>
    public class MobileReadServiceTests
    {
        [Fact]
        public void Tax_group_list_has_one_entry_a_stored_tax_group()
        {
            using (var company = new Company())
            {
                // The third constructor argument names GTAXGRP, the same column that holds the
                // group code. Two groups, CA and NV, are written here, so the list below must
                // count 2.
                new PervasiveTable(company.Folder, "TXM_MASTER_TAX_GROUP_GENERAL", "GTAXGRP").Insert(new Dictionary<string, object> { ["GTAXGRP"] = "CA", ["GDESC"] = "California" });
                new PervasiveTable(company.Folder, "TXM_MASTER_TAX_GROUP_GENERAL", "GTAXGRP").Insert(new Dictionary<string, object> { ["GTAXGRP"] = "NV", ["GDESC"] = "Nevada" });

                Assert.Equal(2, company.Get<IAPTaxGroupSQLService>().GetList(new APMTaxGroupListSearchDTO()).Count());
            }
        }

        [Fact]
        public void Role_list_refuses_a_negative_skip()
        {
            using (var company = new Company())
            {
                // Skip = -1 is the only field set, and it alone must make the call throw
                // ValidationException.
                Assert.Throws<ValidationException>(() => company.Get<IRoleSQLService>().GetRoleList(new RoleListDTO { Skip = -1 }));
            }
        }

        [Fact]
        public void Change_order_search_refuses_a_missing_search()
        {
            using (var company = new Company())
            {
                // A null search DTO must raise ArgumentNullException, not a validation error.
                Assert.Throws<ArgumentNullException>(() => company.Get<IPJDChangeOrderSQLService>().Search(null));
            }
        }

        [Fact]
        public void Commitment_change_order_search_refuses_an_unknown_status()
        {
            using (var company = new Company())
            {
                var service = company.Get<IPJDCommitmentChangeOrderSQLService>();

                // Both searches use the same service instance. A status list holding "not issued"
                // yields a result object, while one holding "Closed" is rejected with
                // ValidationException.
                Assert.NotNull(service.Search(new PJDCommitmentChangeOrderListSearchDTO { Statuses = new List<string> { "not issued" } }));
                Assert.Throws<ValidationException>(() => service.Search(new PJDCommitmentChangeOrderListSearchDTO { Statuses = new List<string> { "Closed" } }));
            }
        }

        [Fact]
        public void Distribution_lists_refuse_a_job_the_store_lacks()
        {
            using (var company = new Company())
            {
                // No job rows exist in this company, so asking for the distribution lists of job
                // J-404 must throw ValidationException rather than return an empty list.
                Assert.Throws<ValidationException>(() => company.Get<IPJJobDistributionListSQLService>().GetListOfDLsByJob(new PJJobDistributionListDTO { JobNumber = "J-404" }));
            }
        }

        [Fact]
        public void Contact_by_id_is_found_only_when_the_address_book_holds_it()
        {
            using (var company = new Company())
            {
                // The contact id is a fresh Guid string. Looking it up after the insert succeeds,
                // while a second fresh Guid, never inserted, throws ValidationException.
                string id = Guid.NewGuid().ToString();
                new PervasiveTable(company.Folder, "ABM_MASTER_CONTACT", "CTID").Insert(new Dictionary<string, object> { ["CTID"] = id, ["CTNAME"] = "Acme", ["CTTYPE"] = (short)1 });
                var service = company.Get<IAddressBookSQLService>();

                Assert.NotNull(service.GetContactById(id));
                Assert.Throws<ValidationException>(() => service.GetContactById(Guid.NewGuid().ToString()));
            }
        }
    }
}
