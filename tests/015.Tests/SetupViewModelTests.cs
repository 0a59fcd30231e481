using System.IO;
using System.Linq;
using Sage.Logging;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.JC.CostCode;
using VelreLor.JC.Extra;
using VelreLor.JC.Job;
using VelreLor.JC.StandardCategory;
using VelreLor.JC.StandardCostCode;
using Xunit;

namespace Tests015
{
    /// <summary>
    /// The job, cost code, extra and standard setup windows' view models on a company folder.
    /// </summary>
    public class SetupViewModelTests
    {
        [Fact]
        public void Job_is_added_changed_with_its_change_audited_and_deleted()
        {
            using (var company = new Company())
            {
                var vm = new JCJobSetupViewModel(company.Container) { View = new AnsweringView(true) };
                vm.InitializeModel();
                vm.InitializeViewModelAsync().Wait();

                vm.LoadJobByKeyAsync("200").Wait();
                Assert.True(vm.IsNewRecord, vm.Message);
                vm.Model.Description = "Tower";
                Assert.True(vm.SaveRecordAsync().Result, vm.Message);
                vm.LoadJobByKeyAsync("200").Wait();
                vm.Model.Description = "Tower and garage";
                vm.Model.Type = "Commercial";
                Assert.True(vm.SaveRecordAsync().Result, vm.Message);
                Assert.Equal("Tower and garage", company.Get<IJCJobService>().GetAsync("200").Result.Description);
                string log = File.ReadAllText(LogEntry.GetLogFilePath(company.Folder));
                Assert.True(log.Contains("Commercial"), log.Substring(log.Length - 1500));

                Assert.True(vm.DeleteRecordAsync().Result, vm.Message);
                Assert.Null(company.Get<IJCJobService>().GetAsync("200").Result);
            }
        }

        [Fact]
        public void Standard_category_and_standard_cost_code_are_added_listed_and_deleted()
        {
            using (var company = new Company())
            {
                var categories = new JCStandardCategorySetupViewModel(company.Container) { View = new AnsweringView(true) };
                categories.InitializeModel();
                categories.LoadStandardCategoryByKeyAsync("L").Wait();
                categories.Model.Description = "Labor";
                Assert.True(categories.SaveRecordAsync().Result, categories.Message);
                var costCodes = new JCStandardCostCodeWithCategorySetupViewModel(company.Container) { View = new AnsweringView(true) };
                costCodes.InitializeModel();
                costCodes.LoadStandardCostCodeByKeyAsync("01-100").Wait();
                costCodes.Model.Description = "Clearing";
                Assert.True(costCodes.SaveRecordAsync().Result, costCodes.Message);

                Assert.Equal("Labor", categories.F4SharedSearch.FetchStandardCategoryListAsync().Result["L"]["Description"]);
                Assert.Equal("Clearing", costCodes.F4SharedSearch.FetchStandardCostCodeListAsync(costCodes.CostCodeCustomDescription).Result["01-100"]["Description"]);
                Assert.True(categories.DeleteRecordAsync().Result, categories.Message);
                Assert.True(costCodes.DeleteRecordAsync().Result, costCodes.Message);
                Assert.Empty(company.Get<IStandardCategoryService>().GetSubsetAsync().Result);
                Assert.Empty(company.Get<IStandardCostCodeService>().GetSubsetAsync().Result);
            }
        }
    }
}
