using System.IO;
using Sage.Logging;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.JC.Category;
using VelreLor.JCSetup.Properties;
using VelreLor.JCSetup.Setup.QuickAdd.ViewModel;
using Xunit;

namespace Tests015
{
    /// <summary>
    /// The key lookups and the F4 lists of the setup windows, and the quick-add dialog of a job.
    /// </summary>
    public class KeyLookupTests
    {
        [Fact]
        public void A_closed_job_is_refused_where_entries_on_closed_jobs_are_prohibited()
        {
            using (var company = new Company())
            {
                company.Set("JCM_MASTER_SETTINGS", "SPROHCJ", true);
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "300", Description = "Old yard", Status = 3 }).Wait();
                var vm = new JCCategorySetupViewModel(company.Container) { View = new AnsweringView(true) };

                vm.InternalFindJobByKey("300").Wait();

                Assert.Null(vm.Job);
                Assert.Equal(string.Format(Resources.IDS_CLOSED_JOB_PROHIBITED, "300"), vm.Message);
            }
        }

        [Fact]
        public void A_closed_job_is_taken_only_when_the_user_confirms_the_warning()
        {
            using (var company = new Company())
            {
                company.Set("JCM_MASTER_SETTINGS", "SPROHCJ", false);
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "300", Description = "Old yard", Status = 3 }).Wait();
                var view = new AnsweringView(false);
                var vm = new JCCategorySetupViewModel(company.Container) { View = view };

                vm.InternalFindJobByKey("300").Wait();
                Assert.Null(vm.Job);
                view.Answer = true;
                vm.InternalFindJobByKey("300").Wait();

                Assert.Equal("300", vm.Job);
                Assert.Equal(new[] { "Job Cost", "Job Cost" }, view.Asked);
            }
        }

        [Fact]
        public void A_job_not_on_file_is_offered_for_quick_add_and_the_job_list_holds_the_jobs()
        {
            using (var company = new Company())
            {
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
                var view = new AnsweringView(false);
                var vm = new JCCategorySetupViewModel(company.Container) { View = view };

                vm.InternalFindJobByKey("999").Wait();

                Assert.Null(vm.Job);
                Assert.Equal(new[] { Resources.IDS_JOB_SEARCH_FAILED_TITLE }, view.Asked);
                Assert.Equal("Main Street", vm.F4SharedSearch.FetchJobListAsync().Result["100"]["Description"]);
            }
        }

        [Fact]
        public void Quick_add_saves_a_described_job_with_its_audit_and_refuses_a_blank_description()
        {
            using (var company = new Company())
            {
                var blank = new QuickAddJobViewModel(company.Container, "400");
                blank.SaveCommandAsync.ExecuteAsync(null).Wait();
                Assert.Null(company.Get<IJCJobService>().GetAsync("400").Result);
                Assert.Equal(Resources.IDS_SAVE_DESCRIPTIONBLANK, blank.Message);

                var vm = new QuickAddJobViewModel(company.Container, "400") { Description = "Depot" };
                vm.SaveCommandAsync.ExecuteAsync(null).Wait();

                Assert.Equal("Depot", company.Get<IJCJobService>().GetAsync("400").Result.Description);
                Assert.Contains("JCM_MASTER_JOB 400 Added", File.ReadAllText(LogEntry.GetLogFilePath(company.Folder)));
            }
        }

        [Fact]
        public void Quick_add_of_an_extra_already_on_file_does_not_close_as_added()
        {
            using (var company = new Company())
            {
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
                var key = new JCJobExtraKey { Job = "100", Extra = "A" };
                company.Get<IExtraService>().AddAsync(new JCJobExtra { PrimaryKey = key, Job = "100", Description = "Phase A", Status = 1 }).Wait();
                var view = new AnsweringView(true);
                var vm = new QuickAddExtraViewModel(company.Container, key) { Description = "Again", View = view };

                vm.SaveCommandAsync.ExecuteAsync(null).Wait();

                Assert.Empty(view.Closed);
                Assert.Equal("Phase A", company.Get<IExtraService>().GetAsync(key).Result.Description);
            }
        }
    }
}
