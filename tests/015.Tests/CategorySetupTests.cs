using System.IO;
using System.Linq;
using Sage.Logging;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.JC.Category;
using Xunit;

namespace Tests015
{
    /// <summary>
    /// The category setup window's view model on a company folder.
    /// </summary>
    public class CategorySetupTests
    {
        [Fact]
        public void Category_is_found_through_its_job_and_cost_code_added_changed_and_deleted()
        {
            using (var company = new Company())
            {
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
                company.Get<ICostCodeService>().Add(new JCJobCostCode { PrimaryKey = new JCJobCostCodeKey { Job = "100", Extra = "", CostCode = "10" }, Job = "100", Extra = "", CostCode = "10", Description = "Site" });
                var vm = new JCCategorySetupViewModel(company.Container) { View = new AnsweringView(true) };
                vm.InitializeModel();

                vm.InternalFindJobByKey("100").Wait();
                vm.InternalFindCostCodeByKey(new JCJobCostCodeKey { Job = vm.Job, Extra = "", CostCode = "10" }).Wait();
                vm.LoadCategoryByKeyAsync(new JCJobCategoryKey { Job = vm.Job, Extra = "", CostCode = vm.CostCode, Category = "L" }).Wait();
                Assert.True(vm.Model != null, vm.Message + "|" + vm.Job + "|" + vm.CostCode);
                Assert.True(vm.IsNewRecord, vm.Message);
                vm.Model.Description = "Labor";
                Assert.True(vm.SaveRecordAsync().Result, vm.Message);

                var key = new JCJobCategoryKey { Job = "100", Extra = "", CostCode = "10", Category = "L" };
                JCJobCategory saved = company.Get<ICategoryService>().GetAsync(key).Result;
                Assert.True(saved != null, vm.Message + "|" + vm.Job + "|" + vm.CostCode + "|" + string.Join(",", company.Rows("JCM_MASTER_CATEGORY").Select(r => string.Join("/", r.ItemArray))));
                Assert.Equal("Labor", saved.Description);
                vm.LoadCategoryByKeyAsync(key).Wait();
                Assert.False(vm.IsNewRecord);
                Assert.False(vm.IsDirty);
                vm.Model.Description = "Labor and burden";
                Assert.True(vm.IsDirty);
                Assert.True(vm.SaveRecordAsync().Result, vm.Message);
                Assert.Equal("Labor and burden", company.Get<ICategoryService>().GetAsync(key).Result.Description);

                Assert.True(vm.DeleteRecordAsync().Result, vm.Message);
                Assert.Null(company.Get<ICategoryService>().GetAsync(key).Result);
                string log = File.ReadAllText(LogEntry.GetLogFilePath(company.Folder));
                Assert.Contains("Labor and burden", log);
            }
        }
    }
}
