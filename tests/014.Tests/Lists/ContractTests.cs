using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.Interfaces.Service.CN;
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
            new PervasiveTable(company.Folder, "JCM_MASTER_JOB", "JOB").Insert(new Dictionary<string, object> { { "JOB", "100" }, { "JDESC", "Library" } });
            new PervasiveTable(company.Folder, "CNC_ACTIVE_CONTRACT", "CCONTRACT").Insert(new Dictionary<string, object> { { "CCONTRACT", "K1" }, { "CDESC", "Main contract" }, { "CJOB", "100" }, { "CUSEPJCM", false } });
            return company;
        }

        private static void PutItem(Company company, string item)
        {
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

                company.Get<ICNContractItemService>().AddContractItem(new CNContractItemForAdd { Contract = "K1", ContractItem = "010", Job = "100", Description = "Site work" });

                DataRow added = company.Rows("CNC_ACTIVE_CONTRACT_ITEM").Single(r => (string)r["IITEM"] == "010");
                Assert.Equal("3", added["ISTATUS"].ToString());
                Assert.Equal("2", added["IBTYPE"].ToString());
                Assert.Equal("CITY", added["ICUST"].ToString().TrimEnd());
                Assert.Single(company.Rows("CNC_ACTIVE_CONTRACT_ITEM_DERIVED"));
                Assert.Equal("Main contract", company.Get<ICNContractDescriptionService>().GetContractDescriptionByContract("K1"));
            }
        }

        [Fact]
        public void A_contract_item_is_refused_when_the_contract_has_none_yet_or_it_stands_already()
        {
            using (var company = WithContract())
            {
                var items = company.Get<ICNContractItemService>();
                var item = new CNContractItemForAdd { Contract = "K1", ContractItem = "001", Job = "100", Description = "Site work", BillingType = 1 };

                Assert.Contains("No existing contract items", Assert.Throws<ValidationException>(() => items.AddContractItem(item)).Message);
                PutItem(company, "001");
                Assert.Contains("already exist", Assert.Throws<ValidationException>(() => items.AddContractItem(item)).Message);
            }
        }
    }
}
