/*
 * Runs the JC setup view models for jobs, extras, cost codes, categories and standard records
 * against a fresh company, by loading by key, saving and deleting. AddChangeDelete holds the
 * shared sequence for the generic record view models. It initializes, loads a key not on file,
 * saves a description, loads again, saves a changed description, checks it on file and in the
 * audit log, then deletes. Each view model gets an AnsweringView built with true. A test whose
 * record has a parent puts that job or cost code on file first.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Sage.Business.Security;
using Sage.Logging;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.JC.Category;
using VelreLor.JC.CostCode;
using VelreLor.JC.Extra;
using VelreLor.JC.Job;
using VelreLor.JC.StandardCategory;
using VelreLor.JC.StandardCostCode;
using VelreLor.JCSetup.Setup;
using Xunit;

namespace Tests015
{
    /// <summary>
    /// The job, cost code, extra, category and standard setup windows' view models on a company folder, driven
    /// through their load by key and save (the key lookups of F4SharedSearch hold a WPF window and are not run).
    /// </summary>
    public class SetupViewModelTests
    {
        [Fact]
        public void Cost_code_is_added_changed_with_its_change_audited_and_deleted()
        {
            using (var company = new Company())
            {
                // The cost code's key points at job 100, which has to exist first.
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
                var key = new JCJobCostCodeKey { Job = "100", Extra = "", CostCode = "20" };
                var vm = new JCCostCodeSetupViewModel(company.Container);
                // The load delegate is run again for each pass, and onFile reads the record
                // straight from the service to compare it with what the view model saved.
                AddChangeDelete(company, vm, () => vm.LoadCostCodeByKeyAsync(key), () => company.Get<ICostCodeService>().GetAsync(key).Result);
            }
        }

        [Fact]
        public void Extra_is_added_changed_with_its_change_audited_and_deleted()
        {
            using (var company = new Company())
            {
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
                var key = new JCJobExtraKey { Job = "100", Extra = "A" };
                var vm = new JCExtraSetupViewModel(company.Container);
                AddChangeDelete(company, vm, () => vm.LoadExtraByKeyAsync(key), () => company.Get<IExtraService>().GetAsync(key).Result);
            }
        }

        [Fact]
        public void Extra_totals_pages_drop_a_rejected_entry_when_the_next_extra_is_loaded()
        {
            using (var company = new Company())
            {
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
                var first = new JCJobExtraKey { Job = "100", Extra = "A" };
                var second = new JCJobExtraKey { Job = "100", Extra = "B" };
                company.Get<IExtraService>().AddAsync(new JCJobExtra { PrimaryKey = first, Job = "100", Description = "Phase A", Status = 1 }).Wait();
                company.Get<IExtraService>().AddAsync(new JCJobExtra { PrimaryKey = second, Job = "100", Description = "Phase B", Status = 1 }).Wait();
                // InitializeModel and then InitializeViewModelAsync build the page views that are
                // fetched below.
                var vm = new JCExtraSetupViewModel(company.Container) { View = new AnsweringView(true) };
                vm.InitializeModel();
                vm.InitializeViewModelAsync().Wait();
                var totals = vm.PageViews.OfType<JCExtraSetupContractTotalsPageViewModel>().Single();
                var misc = vm.PageViews.OfType<JCExtraSetupMWandCustomTotalPageViewModel>().Single();

                // Extra A is loaded, then a value that is not a number is typed into one field on
                // each totals page.
                vm.LoadExtraByKeyAsync(first).Wait();
                totals.OriginalContractAmount = "12x";
                misc.PercentComplete = "12x";
                // The page still holds the rejected text until another extra is loaded.
                Assert.Equal("12x", totals.OriginalContractAmount);
                vm.LoadExtraByKeyAsync(second).Wait();

                // Loading extra B resets both fields to empty rather than carrying "12x" over.
                Assert.Equal(string.Empty, totals.OriginalContractAmount);
                Assert.Equal(string.Empty, misc.PercentComplete);
            }
        }

        [Fact]
        public void Category_is_added_changed_with_its_change_audited_and_deleted()
        {
            using (var company = new Company())
            {
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
                var costCode = new JCJobCostCodeKey { Job = "100", Extra = "", CostCode = "10" };
                // The category key sits under cost code 10, so that cost code goes on file first.
                company.Get<ICostCodeService>().Add(new JCJobCostCode { PrimaryKey = costCode, Job = "100", Extra = "", CostCode = "10", Description = "Site" });
                var key = new JCJobCategoryKey { Job = "100", Extra = "", CostCode = "10", Category = "L" };
                var vm = new JCCategorySetupViewModel(company.Container);
                AddChangeDelete(company, vm, () => vm.LoadCategoryByKeyAsync(key), () => company.Get<ICategoryService>().GetAsync(key).Result);
            }
        }

        /// <summary>
        /// Loads a key not on file (a new record) and saves it described, loads it again and saves a new description
        /// (the change audited), then deletes it once the window confirms.
        /// </summary>
        private static void AddChangeDelete<TModel, TKey>(Company company, JCRecordSetupViewModel<TModel, TKey> vm, Func<Task> load, Func<TModel> onFile)
            where TModel : class
        {
            // TModel is generic, so Description is reached through reflection. For a model without
            // that property, GetProperty returns null and the SetValue call below would throw.
            PropertyInfo description = typeof(TModel).GetProperty("Description");
            // The view is set before the view model is initialized, and InitializeModel runs
            // before InitializeViewModelAsync, in the same order as the other tests.
            vm.View = new AnsweringView(true);
            vm.InitializeModel();
            vm.InitializeViewModelAsync().Wait();
            load().Wait();
            // vm.Message is passed as the failure text, so a refused step shows the view model's
            // own reason.
            Assert.True(vm.IsNewRecord, vm.Message);
            // The description is set directly on the model, and SaveRecordAsync reports success as
            // its bool result.
            description.SetValue(vm.Model, "Framing");
            Assert.True(vm.SaveRecordAsync().Result, vm.Message);

            // Loading the same key again now finds the saved record, so IsNewRecord is false and
            // the next save is an update.
            load().Wait();
            Assert.False(vm.IsNewRecord, vm.Message);
            description.SetValue(vm.Model, "Framing and trim");
            Assert.True(vm.SaveRecordAsync().Result, vm.Message);
            // The change is read back both from the service and from the company's audit log.
            Assert.Equal("Framing and trim", description.GetValue(onFile()));
            Assert.Contains("Framing and trim", File.ReadAllText(LogEntry.GetLogFilePath(company.Folder)));

            // The delete goes through the view, and afterwards nothing must be on file for the
            // key.
            Assert.True(vm.DeleteRecordAsync().Result, vm.Message);
            Assert.Null(onFile());
        }

        [Fact]
        public void Job_is_added_changed_with_its_change_audited_and_deleted()
        {
            using (var company = new Company())
            {
                var vm = new JCJobSetupViewModel(company.Container) { View = new AnsweringView(true) };
                vm.InitializeModel();
                vm.InitializeViewModelAsync().Wait();

                // Job 200 is not on file, so loading it starts a new job.
                vm.LoadJobByKeyAsync("200").Wait();
                Assert.True(vm.IsNewRecord, vm.Message);
                vm.Model.Description = "Tower";
                Assert.True(vm.SaveRecordAsync().Result, vm.Message);
                vm.LoadJobByKeyAsync("200").Wait();
                vm.Model.Description = "Tower and garage";
                // Type is changed along with the description, and the log must then mention
                // Commercial.
                vm.Model.Type = "Commercial";
                Assert.True(vm.SaveRecordAsync().Result, vm.Message);
                Assert.Equal("Tower and garage", company.Get<IJCJobService>().GetAsync("200").Result.Description);
                string log = File.ReadAllText(LogEntry.GetLogFilePath(company.Folder));
                // If the assertion fails, its message shows the tail of the log.
                Assert.True(log.Contains("Commercial"), log.Substring(log.Length - 1500));

                Assert.True(vm.DeleteRecordAsync().Result, vm.Message);
                Assert.Null(company.Get<IJCJobService>().GetAsync("200").Result);
            }
        }

        [Fact]
        public void Job_security_role_entered_again_after_an_unknown_one_clears_the_error()
        {
            using (var company = new Company())
            {
                // Security is set up on the company and ISecuritySetup is registered before the
                // view model is built.
                company.Security();
                company.Container.RegisterType<ISecuritySetup, SecuritySetup>();
                var vm = new JCJobSetupViewModel(company.Container) { View = new AnsweringView(true) };
                vm.InitializeModel();
                vm.InitializeViewModelAsync().Wait();
                var general = vm.PageViews.OfType<JCJobSetupGeneralPageViewModel>().Single();
                vm.LoadJobByKeyAsync("200").Wait();
                // Clerk is accepted as a known role.
                Assert.True(general.ValidateSecurityRoleAsync("Clerk").Result, vm.Message);

                // Nobody is refused, which leaves an error on SecurityRole.
                Assert.False(general.ValidateSecurityRoleAsync("Nobody").Result);
                // The lower-case clerk is also accepted, so role names are matched regardless of
                // case.
                Assert.True(general.ValidateSecurityRoleAsync("clerk").Result);

                // The indexer gives null once the error is cleared. SecurityRole reads Clerk, not
                // the lower-case text that was last given.
                Assert.Null(general[nameof(general.SecurityRole)]);
                Assert.Equal("Clerk", general.SecurityRole);
            }
        }

        [Fact]
        public void Standard_category_and_standard_cost_code_are_added_listed_and_deleted()
        {
            using (var company = new Company())
            {
                // The standard view models are set up with InitializeModel alone, with no call to
                // InitializeViewModelAsync.
                var categories = new JCStandardCategorySetupViewModel(company.Container) { View = new AnsweringView(true) };
                categories.InitializeModel();
                categories.LoadStandardCategoryByKeyAsync("L").Wait();
                categories.Model.Description = "Labor";
                Assert.True(categories.SaveRecordAsync().Result, categories.Message);
                var costCodes = new JCStandardCostCodeWithCategorySetupViewModel(company.Container) { View = new AnsweringView(true) };
                costCodes.InitializeModel();
                // The standard cost code key 01-100 is loaded as written, dash included.
                costCodes.LoadStandardCostCodeByKeyAsync("01-100").Wait();
                costCodes.Model.Description = "Clearing";
                Assert.True(costCodes.SaveRecordAsync().Result, costCodes.Message);

                // Each view model's F4SharedSearch lists its saved record by key, and the cost
                // code list also takes the custom description.
                Assert.Equal("Labor", categories.F4SharedSearch.FetchStandardCategoryListAsync().Result["L"]["Description"]);
                Assert.Equal("Clearing", costCodes.F4SharedSearch.FetchStandardCostCodeListAsync(costCodes.CostCodeCustomDescription).Result["01-100"]["Description"]);
                Assert.True(categories.DeleteRecordAsync().Result, categories.Message);
                Assert.True(costCodes.DeleteRecordAsync().Result, costCodes.Message);
                // After both deletes, the services return empty subsets.
                Assert.Empty(company.Get<IStandardCategoryService>().GetSubsetAsync().Result);
                Assert.Empty(company.Get<IStandardCostCodeService>().GetSubsetAsync().Result);
            }
        }
    }
}
