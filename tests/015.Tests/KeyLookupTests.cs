/*
 * Drives the JC quick-add dialogs and the F4 job list on a fresh company. The quick-add tests save
 * a job, extra or cost code through the view model's save command. They then check what the
 * services return and what the audit log holds. When an entry is already on file, it keeps its
 * description and nothing is recorded as closed on the dialog's view. SearchServices adapts the
 * company container to the F4 search's service container by resolving a service on each property
 * read, so the F4 list sees what the services wrote.
 */
using System.IO;
using Sage.Logging;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.GL;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.JC.Category;
using VelreLor.JC.Job;
using VelreLor.JCSetup.Properties;
using VelreLor.JCSetup.Setup;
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
        public void Quick_add_saves_a_described_job_with_its_audit_and_refuses_a_blank_description()
        {
            using (var company = new Company())
            {
                // The first dialog has no description. Saving it must leave job 400 off file and
                // set the blank-description message.
                var blank = new QuickAddJobViewModel(company.Container, "400");
                // The save command runs asynchronously, and Wait blocks until it has finished,
                // before the checks run.
                blank.SaveCommandAsync.ExecuteAsync(null).Wait();
                Assert.Null(company.Get<IJCJobService>().GetAsync("400").Result);
                Assert.Equal(Resources.IDS_SAVE_DESCRIPTIONBLANK, blank.Message);

                // A second dialog is opened for the same key, this time with a description.
                var vm = new QuickAddJobViewModel(company.Container, "400") { Description = "Depot" };
                vm.SaveCommandAsync.ExecuteAsync(null).Wait();

                Assert.Equal("Depot", company.Get<IJCJobService>().GetAsync("400").Result.Description);
                // The audit line names the table, the key and the action.
                Assert.Contains("JCM_MASTER_JOB 400 Added", File.ReadAllText(LogEntry.GetLogFilePath(company.Folder)));
            }
        }

        [Fact]
        public void Quick_add_of_an_extra_already_on_file_does_not_close_as_added()
        {
            using (var company = new Company())
            {
                // The job goes on file first because the extra's key points at job 100.
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
                var key = new JCJobExtraKey { Job = "100", Extra = "A" };
                company.Get<IExtraService>().AddAsync(new JCJobExtra { PrimaryKey = key, Job = "100", Description = "Phase A", Status = 1 }).Wait();
                // The view is built with true, and its Closed list is checked after the save.
                var view = new AnsweringView(true);
                var vm = new QuickAddExtraViewModel(company.Container, key) { Description = "Again", View = view };

                // This save tries to store "Again" over extra A, which is already on file.
                vm.SaveCommandAsync.ExecuteAsync(null).Wait();

                // No close was recorded, so the dialog did not finish as though the extra had been
                // added.
                Assert.Empty(view.Closed);
                // The record on file keeps Phase A rather than taking Again.
                Assert.Equal("Phase A", company.Get<IExtraService>().GetAsync(key).Result.Description);
            }
        }

        [Fact]
        public void Quick_add_of_a_cost_code_already_on_file_does_not_close_as_added()
        {
            using (var company = new Company())
            {
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
                // Extra is empty here, so the cost code sits directly under job 100.
                var key = new JCJobCostCodeKey { Job = "100", Extra = "", CostCode = "20" };
                company.Get<ICostCodeService>().Add(new JCJobCostCode { PrimaryKey = key, Job = "100", Extra = "", CostCode = "20", Description = "Site" });
                var view = new AnsweringView(true);
                var vm = new QuickAddCostCodeViewModel(company.Container, key) { Description = "Again", View = view };

                vm.SaveCommandAsync.ExecuteAsync(null).Wait();

                Assert.Empty(view.Closed);
                // The existing cost code keeps its description Site.
                Assert.Equal("Site", company.Get<ICostCodeService>().GetAsync(key).Result.Description);
            }
        }

        [Fact]
        public void F4_search_built_over_a_service_container_lists_the_jobs_on_file()
        {
            using (var company = new Company())
            {
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
                // F4SharedSearch takes its services from SearchServices and a job setup view
                // model, both over the same container.
                var search = new F4SharedSearch(new SearchServices(company.Container), new JCJobSetupViewModel(company.Container));

                // The job list is keyed by job number and then by column name.
                Assert.Equal("Main Street", search.FetchJobListAsync().Result["100"]["Description"]);
            }
        }

        /// <summary>The services of the F4 lists, taken from the session's container.</summary>
        private sealed class SearchServices : IF4SharedSearchServiceContainer
        {
            /// <summary>
            /// Every property resolves its service from this container when the property is read.
            /// </summary>
            private readonly IUnityContainer _container;

            public SearchServices(IUnityContainer container)
            {
                _container = container;
                // The cast throws InvalidCastException if the container passed in is not a
                // UnityContainer.
                ConfigurationContainer = (UnityContainer)container;
            }

            public UnityContainer ConfigurationContainer { get; set; }
            /// <summary>
            /// The two flags come from named bool registrations, "auditActive" and "usingJobRLS",
            /// looked up on every read.
            /// </summary>
            public bool AuditActivity => _container.Resolve<bool>("auditActive");
            /// <summary>
            /// Each service property resolves again on every read, so the lifetime the container
            /// gives that type decides whether the same instance comes back.
            /// </summary>
            public ICostCodeService CostCodeService => _container.Resolve<ICostCodeService>();
            public IJCJobService JobService => _container.Resolve<IJCJobService>();
            public IExtraService ExtraService => _container.Resolve<IExtraService>();
            public ICategoryService CategoryService => _container.Resolve<ICategoryService>();
            public IGLService GLService => _container.Resolve<IGLService>();
            public ICustomDescriptionService CustomDescriptionService => _container.Resolve<ICustomDescriptionService>();
            public IFormattingThreadSafeService FormattingThreadSafeService => _container.Resolve<IFormattingThreadSafeService>();
            public IJCMasterService JCMasterService => _container.Resolve<IJCMasterService>();
            public IStandardCategoryService StandardCategoryService => _container.Resolve<IStandardCategoryService>();
            public IStandardCostCodeService StandardCostCodeService => _container.Resolve<IStandardCostCodeService>();
            public bool UsingJobRLS => _container.Resolve<bool>("usingJobRLS");
        }
    }
}
