/*
 * Writes job and contract rows directly into the company's data files through a table helper keyed
 * on the named columns, then checks the contract services. WithContract gives job 100 and contract
 * K1. PutItem adds an item whose customer, billing type and status the tests expect a later added
 * item to take over. The tests show that adding an item needs an earlier item on the contract and
 * an unused number, and that the SQL list services leave out a contract whose CUSEPJCM is false.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.Interfaces.Service.CN;
using VelreLor.AccountingServices.Interfaces.Services.CN;
using VelreLor.AccountingServices.Interfaces.Services.CN.BusinessProcess;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// The CN jobs: a contract item added after the contract's last one, and a contract's description.
    /// </summary>
    public class ContractTests
    {
        private static Company WithContract()
        {
            var company = new Company();
            // The helper is given the table name and its key columns; each Insert writes one row
            // from the column and value pairs.
            new PervasiveTable(company.Folder, "JCM_MASTER_JOB", "JOB").Insert(new Dictionary<string, object> { { "JOB", "100" }, { "JDESC", "Library" } });
            new PervasiveTable(company.Folder, "CNC_ACTIVE_CONTRACT", "CCONTRACT").Insert(new Dictionary<string, object> { { "CCONTRACT", "K1" }, { "CDESC", "Main contract" }, { "CJOB", "100" }, { "CUSEPJCM", false } });
            return company;
        }

        private static void PutItem(Company company, string item)
        {
            // These are the values to copy from: a new item is expected to carry this customer,
            // billing type 2 and status 3.
            new PervasiveTable(company.Folder, "CNC_ACTIVE_CONTRACT_ITEM", "ICONTRACT", "IITEM").Insert(new Dictionary<string, object>
            {
                { "ICONTRACT", "K1" }, { "IITEM", item }, { "IJOB", "100" }, { "IDESC", "Mobilization" }, { "ICUST", "CITY" }, { "IBTYPE", (byte)2 }, { "ISTATUS", (short)3 },
            });
        }

        [Fact]
        public void A_contract_item_is_added_open_with_its_derived_record_and_the_last_item_s_billing_type()
        {
            using (var company = WithContract())
            {
                PutItem(company, "001");

                // Only contract, number, job and description are given; everything asserted below
                // must come from the contract and its last item.
                company.Get<ICNContractItemService>().AddContractItem(new CNContractItemForAdd { Contract = "K1", ContractItem = "010", Job = "100", Description = "Site work" });

                DataRow added = company.Rows("CNC_ACTIVE_CONTRACT_ITEM").Single(r => (string)r["IITEM"] == "010");
                // Values are compared as text, so the assertions do not depend on the column's
                // numeric type. ICUST is trimmed because the stored text may be padded.
                Assert.Equal("3", added["ISTATUS"].ToString());
                Assert.Equal("2", added["IBTYPE"].ToString());
                Assert.Equal("CITY", added["ICUST"].ToString().TrimEnd());
                // Adding the item is also expected to write exactly one derived row.
                Assert.Single(company.Rows("CNC_ACTIVE_CONTRACT_ITEM_DERIVED"));
                Assert.Equal("Main contract", company.Get<ICNContractDescriptionService>().GetContractDescriptionByContract("K1"));
            }
        }

        [Fact]
        public void An_added_contract_item_reads_back_its_origin_approval_and_the_fields_copied_from_the_last_item()
        {
            using (var company = WithContract())
            {
                // This last item carries a markup table, a retainage percent and a labor tax
                // group, which the new item is expected to copy.
                new PervasiveTable(company.Folder, "CNC_ACTIVE_CONTRACT_ITEM", "ICONTRACT", "IITEM").Insert(new Dictionary<string, object>
                {
                    { "ICONTRACT", "K1" }, { "IITEM", "001" }, { "IJOB", "100" }, { "IBTYPE", (byte)1 }, { "IMKUPTBL", "MK1" }, { "IRETPCT", 10.0 }, { "ITGLAB", "TXL" },
                });
                var items = company.Get<ICNContractItemService>();

                items.AddContractItem(new CNContractItemForAdd { Contract = "K1", ContractItem = "010", Job = "100", Description = "Site work" });

                var added = items.Get(new VelreLor.AccountingCore.Entities.CNContractItemKey { Contract = "K1", ContractItem = "010" });
                // Origin and finance charge type are expected to be 1, and the approval date is
                // expected to be today's date.
                Assert.Equal(1, added.Origin);
                Assert.Equal(1, added.FinanceChargeType);
                Assert.Equal(System.DateTime.Today, added.ApprovalDate.Date);
                Assert.Equal("MK1", added.MarkupTable.TrimEnd());
                Assert.Equal(10.0, added.RetainagePercent);
                Assert.Equal("TXL", added.TaxGroupLabor.TrimEnd());
            }
        }

        [Fact]
        public void A_contract_item_is_refused_when_the_contract_has_none_yet_or_it_stands_already()
        {
            using (var company = WithContract())
            {
                var items = company.Get<ICNContractItemService>();
                var item = new CNContractItemForAdd { Contract = "K1", ContractItem = "001", Job = "100", Description = "Site work", BillingType = 1 };

                // The first call fails because K1 has no items. After PutItem adds 001, the same
                // request fails because 001 now exists.
                Assert.Contains("No existing contract items", Assert.Throws<ValidationException>(() => items.AddContractItem(item)).Message);
                PutItem(company, "001");
                Assert.Contains("already exist", Assert.Throws<ValidationException>(() => items.AddContractItem(item)).Message);
            }
        }
        [Fact]
        public void Change_managed_contracts_of_a_contract_billed_job_and_their_items_are_listed()
        {
            using (var company = new Company())
            {
                // The project job with index 7 and the JC job share the number J-100; the JC job's
                // JBILLMTH is set to 2 for this listing.
                new PervasiveTable(company.Folder, "PJM_MASTER_JOB", "JID").Insert(new Dictionary<string, object> { { "JID", 7.0 }, { "JNUM", "J-100" } });
                new PervasiveTable(company.Folder, "JCM_MASTER_JOB", "JOB").Insert(new Dictionary<string, object> { { "JOB", "J-100" }, { "JBILLMTH", (short)2 } });
                var contracts = new PervasiveTable(company.Folder, "CNC_ACTIVE_CONTRACT", "CCONTRACT");
                contracts.Insert(new Dictionary<string, object> { { "CCONTRACT", "K1" }, { "CJOB", "J-100" }, { "CUSEPJCM", false } });
                contracts.Insert(new Dictionary<string, object> { { "CCONTRACT", "K2" }, { "CJOB", "J-100" }, { "CUSEPJCM", true } });
                new PervasiveTable(company.Folder, "CNC_ACTIVE_CONTRACT_ITEM", "ICONTRACT", "IITEM").Insert(new Dictionary<string, object> { { "ICONTRACT", "K2" }, { "IITEM", "101" }, { "IJOB", "J-100" }, { "IBTYPE", (byte)1 } });

                // K1 and K2 are both on J-100, but only K2, whose CUSEPJCM is true, is expected
                // back.
                Assert.Equal(new[] { "K2" }, company.Get<ICNCContractSQLService>().GetContractsByJob("J-100").Select(c => c.Contract));
                Assert.Equal(new[] { "101" }, company.Get<ICNCContractItemSQLService>().GetContractItems(new CNGetContractItemListDTO { Contract = "K2", JCJob = "J-100" }).Select(i => i.ContractItem));
                // CheckExisting reports its answer through Exist on its output.
                Assert.True(company.Get<ICNCContractItemSQLService>().CheckExisting(new CheckContractItemDTO { Contract = "K2", ContractItem = "101" }).Exist);
            }
        }
    }
}
