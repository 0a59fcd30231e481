/*
 * Supports the shared searches of the job cost setup screens. It loads jobs, extras, cost codes,
 * categories, standard lists and GL accounts through injected services, and reshapes them into
 * lists or into dictionaries that map each key to its fields for pickers. The Fetch methods sit on
 * top of the Load methods and only add the dictionary shaping. Each list load brackets its service
 * call with the view model's busy flag and turns an exception into a reported error plus an empty
 * result. The InternalFind methods guard unsaved changes, then normalize and validate one typed
 * key, look it up, check job RLS, and on a miss may open a modal quick-add window. The only state
 * shared across calls is the services, the view model and the RLS flag, all fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.GL.Model;
using VelreLor.AccountingServices.Interfaces.GL;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.GL;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.JCSetup.Properties;
using VelreLor.JCSetup.Setup.QuickAdd.ViewModel;
using VelreLor.SetupInfrastructure.Setup;

namespace VelreLor.JCSetup.Setup
{
    /// <summary>
    /// Keeps no search state between calls; each method uses the services and view model captured
    /// by whichever constructor ran, and reports progress, errors and prompts only through that
    /// view model.
    /// </summary>
    [CLSCompliant(false)]
    public class F4SharedSearch
    {
        /// <summary>
        /// Receives the busy flag, error reports, messages and confirmation prompts. The find
        /// methods also read its IsDirty flag and set its IsNewRecord flag.
        /// </summary>
        private IJCViewModel _jcViewModel;
        private IJCJobService _jobService;
        private ICategoryService _categoryService;
        private IExtraService _extraService;
        private IFormattingThreadSafeService _formattingThreadSafeService;
        private ICustomDescriptionService _customDescriptionService;
        /// <summary>
        /// When true, a find that misses asks the job service whether access to the job is denied
        /// before it offers to create the record.
        /// </summary>
        private bool _usingJobRLS;
        /// <summary>
        /// Used to resolve the GL account services and handed to the quick-add view models, so they
        /// work from the same registrations.
        /// </summary>
        private IUnityContainer _container;
        private ICostCodeService _costCodeService;
        private IStandardCategoryService _standardCategoryService;
        private IGLService _glService;
        private IGLBaseAccountService _glBaseAccountService;
        private IGLAccountService _glAccountService;
        private IJCMasterService _jcMasterService;
        private IStandardCostCodeService _standardCostCodeService;

        /// <summary>
        ///     Initializes a new instance of the <see cref="F4SharedSearch" /> class.
        /// </summary>
        /// <param name="f4SearchServiceContainer">The F4 search service container.</param>
        public F4SharedSearch(IF4SharedSearchServiceContainer f4SearchServiceContainer, IJCViewModel jcViewModel)
        {
            // The service container is only read here and is not kept; its ConfigurationContainer
            // becomes the Unity container of this instance.
            if (f4SearchServiceContainer == null) throw new ArgumentNullException(nameof(f4SearchServiceContainer));
            _jcViewModel = jcViewModel ?? throw new ArgumentNullException(nameof(jcViewModel));
            _container = f4SearchServiceContainer.ConfigurationContainer;
            _usingJobRLS = f4SearchServiceContainer.UsingJobRLS;
            _jobService = f4SearchServiceContainer.JobService;
            _categoryService = f4SearchServiceContainer.CategoryService;
            _extraService = f4SearchServiceContainer.ExtraService;
            _formattingThreadSafeService = f4SearchServiceContainer.FormattingThreadSafeService;
            _customDescriptionService = f4SearchServiceContainer.CustomDescriptionService;
            _costCodeService = f4SearchServiceContainer.CostCodeService;
            _standardCategoryService = f4SearchServiceContainer.StandardCategoryService;
            _glService = f4SearchServiceContainer.GLService;
            // Unlike the other services, the two GL account services are resolved from the
            // configuration container rather than read from the service container's properties.
            _glBaseAccountService = _container.Resolve<IGLBaseAccountService>();
            _glAccountService = _container.Resolve<IGLAccountService>();
            _jcMasterService = f4SearchServiceContainer.JCMasterService;
            _standardCostCodeService = f4SearchServiceContainer.StandardCostCodeService;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="F4SharedSearch" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public F4SharedSearch(IUnityContainer container, IJCViewModel jcViewModel)
        {
            _container = container ?? throw new ArgumentNullException(nameof(container));
            _jcViewModel = jcViewModel ?? throw new ArgumentNullException(nameof(jcViewModel));
            // The RLS flag is read from a bool registered under the name usingJobRLS, so that
            // named registration has to exist when this constructor runs.
            _usingJobRLS = container.Resolve<bool>("usingJobRLS");
            _jobService = _container.Resolve<IJCJobService>();
            _categoryService = _container.Resolve<ICategoryService>();
            _extraService = _container.Resolve<IExtraService>();
            _formattingThreadSafeService = _container.Resolve<IFormattingThreadSafeService>();
            _customDescriptionService = _container.Resolve<ICustomDescriptionService>();
            _costCodeService = _container.Resolve<ICostCodeService>();
            _standardCategoryService = _container.Resolve<IStandardCategoryService>();
            _glService = container.Resolve<IGLService>();
            _glBaseAccountService = container.Resolve<IGLBaseAccountService>();
            _glAccountService = container.Resolve<IGLAccountService>();
            _jcMasterService = container.Resolve<IJCMasterService>();
            _standardCostCodeService = container.Resolve<IStandardCostCodeService>();
        }

        /// <summary>
        ///     Loads the short job list.
        /// </summary>
        public async Task<IEnumerable<JobListFields>> LoadShortJobListAsync()
        {
            // The flag is raised before the call and lowered in finally, so it is cleared both on
            // success and after a handled failure.
            _jcViewModel.SetBusy(true);
            try
            {
                // The service result is returned as it is, without being copied into a list as the
                // other loads do.
                return await _jobService.GetSubsetAsync();
            }
            catch (Exception e)
            {
                // A failure is reported with the job list message and replaced by an empty
                // sequence, so FetchJobListAsync does not see the exception.
                _jcViewModel.OnHandleException(e, Resources.IDS_JOBLIST_FAILED);
                return Enumerable.Empty<JobListFields>();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        ///     Fetches the job list.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchJobListAsync()
        {
            // Each job becomes an inner dictionary with Job and Description entries, keyed by its
            // Job value. ToDictionary throws on a repeated or null job, and that happens outside
            // the load's try block, so such an exception reaches the caller.
            return (from job in await LoadShortJobListAsync()
                select new Dictionary<string, string>
                {
                    {"Job", job.Job},
                    {"Description", job.Description},
                })
                .ToDictionary(dict => dict["Job"]);
        }

        /// <summary>
        ///     Fetches the category list.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="extra">The extra.</param>
        /// <param name="costcode">The costcode.</param>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchCategoryListAsync(string job,
            string extra, string costcode)

        {
            // Same shape as the job list, keyed by Category; the job, extra and cost code are
            // passed through to filter the load.
            return (from cc in await LoadCategoryJobListSubsetAsync(job, extra, costcode)
                select new Dictionary<string, string>
                {
                    {"Category", cc.Category},
                    {"Description", cc.Description}
                })
                .ToDictionary(dict => dict["Category"]);
        }

        /// <summary>
        ///     Loads the category list for a job, extra and cost code.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="extra">The extra.</param>
        /// <param name="costcode">The costcode.</param>
        public async Task<IList<JCCategoryList>> LoadCategoryJobListSubsetAsync(string job, string extra,
            string costcode)
        {
            _jcViewModel.SetBusy(true);

            try
            {
                // ToList runs inside the try, so errors raised while the service results are
                // enumerated are also caught and reported here.
                return (await _categoryService.GetSubsetAsync(job, extra, costcode)).ToList();
            }
            catch (Exception e)
            {
                _jcViewModel.OnHandleException(e, Resources.IDS_CATEGORYLIST_FAILED);
                return new List<JCCategoryList>();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        ///     Loads the extra list for a job.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="extraCustomDescription">The extra custom description.</param>
        public async Task<IList<JCExtraList>> LoadExtraListByJobAsync(string job, string extraCustomDescription)
        {
            _jcViewModel.SetBusy(true);

            try
            {
                return (await _extraService.GetSubsetAsync(job)).ToList();
            }
            catch (Exception e)
            {
                // The caller's custom name for extras is put into the message in lowercase, so
                // "Area" becomes "area"; with a null or empty name the word "extra" is used.
                if (string.IsNullOrEmpty(extraCustomDescription))
                    extraCustomDescription = "extra";
                _jcViewModel.OnHandleException(e, string.Format(Resources.IDS_EXTRALIST_FAILED, extraCustomDescription.ToLower()));
                return new List<JCExtraList>();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        ///     Loads the cost code list for a job and extra.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="extra">The extra.</param>
        /// <param name="costCodeCustomDescription">The costCode custom description.</param>
        public async Task<IList<JCCostCodeList>> LoadCostCodeListByJobAndExtraAsync(string job, string extra,
            string costCodeCustomDescription)
        {
            _jcViewModel.SetBusy(true);

            try
            {
                // The subset is limited to the given job and extra; the custom name matters only
                // for the failure message.
                return (await _costCodeService.GetSubsetAsync(job, extra)).ToList();
            }
            catch (Exception e)
            {
                // Same fallback as the extra list: a missing custom name becomes "cost code", and
                // any given name is lowercased.
                if (string.IsNullOrEmpty(costCodeCustomDescription))
                    costCodeCustomDescription = "cost code";
                _jcViewModel.OnHandleException(e,
                    string.Format(Resources.IDS_COSTCODEJOBLIST_FAILED, costCodeCustomDescription.ToLower()));
                return new List<JCCostCodeList>();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        ///     Loads the standard cost code list.
        /// </summary>
        /// <param name="costCodeCustomDescription">The costCode custom description.</param>
        public async Task<IList<JCStandardCostCodeList>> LoadStandardCostCodeListAsync(string costCodeCustomDescription)
        {
            _jcViewModel.SetBusy(true);

            try
            {
                return (await _standardCostCodeService.GetSubsetAsync()).ToList();
            }
            catch (Exception e)
            {
                // "standard" is put in front of the custom name before lowercasing: null gives
                // "standard cost code", and "Phase" gives "standard phase".
                if (string.IsNullOrEmpty(costCodeCustomDescription))
                    costCodeCustomDescription = "standard cost code";
                else
                    costCodeCustomDescription = "standard " + costCodeCustomDescription;
                _jcViewModel.OnHandleException(e,
                    string.Format(Resources.IDS_COSTCODEJOBLIST_FAILED, costCodeCustomDescription.ToLower()));
                return new List<JCStandardCostCodeList>();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        ///     Loads the standard category list.
        /// </summary>
        public async Task<IList<JCStandardCategoryList>> LoadStandardCategoryListAsync()
        {
            _jcViewModel.SetBusy(true);

            try
            {
                // The standard category list takes no job, extra or cost code filter.
                return (await _standardCategoryService.GetSubsetAsync()).ToList();
            }
            catch (Exception e)
            {
                _jcViewModel.OnHandleException(e, Resources.IDS_COSTCODELIST_FAILED);
                return new List<JCStandardCategoryList>();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        ///     Loads the cost code list.
        /// </summary>
        public async Task<IList<JCCostCodeList>> LoadCostCodeJobListAsync()
        {
            _jcViewModel.SetBusy(true);

            try
            {
                // Calls the parameterless subset overload, so the list is not limited to one job
                // or extra.
                var results = (await _costCodeService.GetSubsetAsync()).ToList();

                return results;
            }
            catch (Exception e)
            {
                _jcViewModel.OnHandleException(e, Resources.IDS_COSTCODEJOBLIST_FAILED);
                return new List<JCCostCodeList>();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        ///     Loads the cost account list items.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadCostAccountListItemsAsync()
        {
            // GLUsePrefix picks the source: when true the result lists base accounts under the key
            // "Base Account", and when false it lists full accounts under the key "Account"; both
            // use the Title field.
            return _jcMasterService.GLUsePrefix ? await LoadGLBaseAccountListItemsAsync() : await LoadGLAccountListItemsAsync();
        }

        /// <summary>
        ///     Fetches the extra list filtered by job.
        /// </summary>
        /// <param name="job">The job.</param>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchExtraListFilteredByJobAsync(
            string job, string extraCustomDescription)
        {
            // The custom extra name is passed on only for the load's failure message.
            return (from extra in await LoadExtraListByJobAsync(job, extraCustomDescription)
                select new Dictionary<string, string>
                {
                    {"Extra", extra.Extra},
                    {"Description", extra.Description},
                })
                .ToDictionary(dict => dict["Extra"]);
        }

        /// <summary>
        ///     Fetches the costCode list filtered by job and extra.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="extra">The extra.</param>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchCostCodeListAsync(string job,
            string extra, string costCodeCustomDescription)
        {
            // Cost codes are keyed by CostCode, and each entry holds CostCode and Description.
            return (from cc in await LoadCostCodeListByJobAndExtraAsync(job, extra, costCodeCustomDescription)
                select new Dictionary<string, string>
                {
                    {"CostCode", cc.CostCode},
                    {"Description", cc.Description}
                })
                .ToDictionary(dict => dict["CostCode"]);
        }

        /// <summary>
        ///     Fetches the standard costCode list.
        /// </summary>
        /// <param name="costCodeCustomDescription">The costCode custom description.</param>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchStandardCostCodeListAsync(string costCodeCustomDescription)

        {
            // Standard cost codes use the same CostCode and Description shape as job cost codes,
            // so a picker can show either list.
            return (from cc in await LoadStandardCostCodeListAsync(costCodeCustomDescription)
                    select new Dictionary<string, string>
                    {
                    {"CostCode", cc.CostCode},
                    {"Description", cc.Description}
                    })
                .ToDictionary(dict => dict["CostCode"]);
        }

        /// <summary>
        ///     Fetches the standard category list.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchStandardCategoryListAsync()

        {
            await LoadStandardCategoryListAsync();

            // Keyed by Category, with each entry holding Category and Description; a repeated
            // category throws here, outside the load's try block.
            var result = (from cc in await LoadStandardCategoryListAsync()
                select new Dictionary<string, string>
                {
                    {"Category", cc.Category},
                    {"Description", cc.Description}
                })
                .ToDictionary(dict => dict["Category"]);
            return result;
        }

        /// <summary>
        ///     Loads the gl account list items.
        /// </summary>
        internal async Task<Dictionary<string, Dictionary<string, string>>> LoadGLAccountListItemsAsync()
        {
            // GetAll is synchronous, so Task.Run moves it off the calling thread while the busy
            // flag is shown.
            _jcViewModel.SetBusy(true);

            try
            {
                // When control account types are off in the GL fiscal controls, every account
                // passes; when they are on, only control accounts of type JC remain. For example,
                // with the setting on, a JC control account passes, while a non-control account or
                // a control account of another type is dropped. The survivors are ordered by
                // PrimaryKey and become Account and Title entries.
                return (from acct in (await Task.Run(() => _glAccountService.GetAll())).Where(w => !_glService.GLFiscalControls.Use_Control_Acct_Types || (w.ControlAccount && w.ControlAccountType == ControlAccountType.JC)).OrderBy(o => o.PrimaryKey)
                        select new Dictionary<string, string>
                        {
                            { "Account", acct.PrimaryKey },
                            { "Title", acct.Title }
                        })
                    .ToDictionary(dict => dict["Account"]);
            }
            catch (Exception e)
            {
                _jcViewModel.OnHandleException(e, Resources.IDS_GLACCOUNTLIST_FAILED);
                // After the error is reported, an empty dictionary lets
                // LoadCostAccountListItemsAsync pass the failure on as an empty list.
                return new Dictionary<string, Dictionary<string, string>>();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        ///     Loads the GL base account list items.
        /// </summary>
        internal async Task<Dictionary<string, Dictionary<string, string>>> LoadGLBaseAccountListItemsAsync()
        {
            _jcViewModel.SetBusy(true);

            try
            {
                // Applies the same control-account filter and ordering as the full account list,
                // this time to base accounts, keyed by "Base Account".
                return (from account in (await Task.Run(() => _glBaseAccountService.GetAll()))
                           .Where(w => !_glService.GLFiscalControls.Use_Control_Acct_Types || (w.ControlAccount && w.ControlAccountType == ControlAccountType.JC))
                           .OrderBy(o => o.PrimaryKey)
                        select new Dictionary<string, string>
                        {
                            { "Base Account", account.PrimaryKey },
                            { "Title", account.Title }
                        })
                    .ToDictionary(dict => dict["Base Account"]);
            }
            catch (Exception e)
            {
                _jcViewModel.OnHandleException(e, Resources.IDS_GLBASEACCOUNTLIST_FAILED);
                return new Dictionary<string, Dictionary<string, string>>();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        ///     Loads the standard category list items.
        /// </summary>
        internal async Task<Dictionary<string, Dictionary<string, string>>> LoadStandardCategoryListItemsAsync()
        {
            _jcViewModel.SetBusy(true);

            try
            {
                // Builds the same shape as FetchStandardCategoryListAsync, but the dictionary is
                // built inside the try, so a repeated category is caught and reported instead of
                // reaching the caller.
                return (from cat in await _standardCategoryService.GetSubsetAsync()
                        select new Dictionary<string, string>
                        {
                            { "Category", cat.Category },
                            { "Description", cat.Description }
                        })
                    .ToDictionary(dict => dict["Category"]);
            }
            catch (Exception e)
            {
                _jcViewModel.OnHandleException(e, Resources.IDS_CATEGORYLIST_FAILED);
                return new Dictionary<string, Dictionary<string, string>>();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        ///     Finds the extra by key.
        /// </summary>
        /// <param name="key">The key.</param>
        internal async Task<JCExtraList> InternalFindExtraByKey(JCJobExtraKey key, string extraCustomDescription)
        {
            // Returns the found record, a new empty JCExtraList when the search stops or fails, or
            // null when the quick-add window is cancelled, so callers must tell null apart from an
            // empty item. An empty extra stops at once, with no prompt and no busy flag.
            if (string.IsNullOrEmpty(key.Extra))
            {
                return new JCExtraList();
            }

            // The confirmation is only asked when there are unsaved changes. OnConfirm returns
            // false when there is no view, so with no view the search stops.
            if (_jcViewModel.IsDirty && !OnConfirm(Resources.IDS_CONTINUE_WITHOUT_SAVING_TITLE,
                                              Resources.IDS_CONTINUE_WITHOUT_SAVING))
            {
                return new JCExtraList();
            }
            // The busy flag is raised only after the unsaved-changes check, so an early return
            // never leaves it set.
            _jcViewModel.SetBusy(true);
            try
            {
                // Cleared before the lookup, and set back to true only when the extra is missing
                // and the user declines to create it.
                _jcViewModel.IsNewRecord = false;

                // The unformatted text is what gets validated, and the formatted text is used in
                // messages and in the quick-add key; the lookup itself uses the key as passed in.
                var unformatedExtra = await _formattingThreadSafeService.GetUnformattedTextAsync("JCM_MASTER_EXTRA", "EXTRA", key.Extra);
                var formattedExtra = await _formattingThreadSafeService.GetFormattedTextAsync("JCM_MASTER_EXTRA", "EXTRA", key.Extra);
                // Only the first element of the returned tuple is checked; a false value ends the
                // search with an empty item and no message from this method.
                if (!(await _customDescriptionService.IsValidEntryAsync(15, 0, unformatedExtra, 255)).Item1)
                    return new JCExtraList();
                var result = await _extraService.GetSubsetAsync(key);
                // A null result means the extra was not found; anything else is returned as the
                // match.
                if(result != null)
                {
                    return result;
                }

                // Job RLS is checked only after a miss, so a denied job shows the restricted
                // message instead of the create prompt.
                if (_usingJobRLS && await _jobService.JobRLSAccessDeniedAsync(key.Job))
                {
                    _jcViewModel.OnShowMessage(Resources.IDS_RESTRICTED_JOB_MESSAGE);
                    return new JCExtraList();
                }

                var message = string.Format(CultureInfo.InvariantCulture, Resources.IDS_EXTRA_SEARCH_FAILED, formattedExtra);
                // If the user agrees to create the extra, a quick-add window opens modally for the
                // formatted extra under the key's job.
                if (_jcViewModel.OnShowConfirmationDialog(Resources.IDS_EXTRA_SEARCH_FAILED_TITLE, message))
                {
                    var extraKey = new JCJobExtraKey { Extra = formattedExtra, Job = key.Job };
                    var qaExtraVm = new QuickAddExtraViewModel(_container, extraKey);
                    var setupWindow = new SetupQuickAddWindow(qaExtraVm);

                    // The shared template resources are merged only when they load; the window is
                    // shown either way.
                    var extraResources = JCSetupLauncher.GetResourceDictionary("QuickAddTemplate.baml");
                    if (extraResources != null)
                    {
                        setupWindow.Resources.MergedDictionaries.Add(extraResources);
                    }

                    // ShowDialog returns true only when the window is confirmed. The result is
                    // then built here from the quick-add key and the description entered in the
                    // view model, not read back from the service.
                    if (setupWindow.ShowDialog() == true)
                    {
                        return new JCExtraList
                        {
                            PrimaryKey = extraKey,
                            Description = qaExtraVm.Description
                        };
                    }
                    else
                    {
                        // Null marks a cancelled quick-add, which callers must handle apart from
                        // the empty item that the other exits return.
                        return null;
                    }
                }
                // Declining to create leaves the screen in new-record mode with an empty extra.
                _jcViewModel.IsNewRecord = true;
                return new JCExtraList();
            }
            catch (Exception ex)
            {
                if (string.IsNullOrEmpty(extraCustomDescription))
                    extraCustomDescription = "extra";
                // Falls back to "extra" when no custom name is given, matching the list load's
                // failure text.
                _jcViewModel.OnHandleException(ex, string.Format(Resources.IDS_LOAD_FAILED, extraCustomDescription.ToLower()));
                return new JCExtraList();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        /// Finds a job by its typed key, with the same returns as the extra search: a record, an
        /// empty item to stop, or null after a cancelled quick-add. Unlike the extra search, it
        /// looks up the formatted key and never changes IsNewRecord.
        /// </summary>
        internal async Task<JobListFields> InternalFindJobByKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return new JobListFields();
            }

            if (_jcViewModel.IsDirty && !OnConfirm(Resources.IDS_CONTINUE_WITHOUT_SAVING_TITLE, Resources.IDS_CONTINUE_WITHOUT_SAVING))
            {
                return new JobListFields();
            }
            _jcViewModel.SetBusy(true);
            // The failure text is fixed to "job" before the try, so it is ready whichever step
            // throws.
            var failedExceptionMessage = string.Format(Resources.IDS_LOAD_FAILED, "job");

            try
            {
                var unformatedKey = await _formattingThreadSafeService.GetUnformattedTextAsync("JCM_MASTER_JOB", "JOB", key);
                var formattedKey = await _formattingThreadSafeService.GetFormattedTextAsync("JCM_MASTER_JOB", "JOB", key);
                if (!(await _customDescriptionService.IsValidEntryAsync(16, 0, unformatedKey, 255)).Item1)
                    return new JobListFields();
                // Closed-job handling runs before the lookup. When Item2 is set, Item1 true stops
                // with the prohibited message, and Item1 false shows a warning and goes on only if
                // the user accepts. When Item2 is false, neither message appears.
                var result = _jobService.IsClosedJobEntryProhibited(formattedKey);
                if (result.Item2)
                {
                    if (result.Item1)
                    {
                        _jcViewModel.OnShowMessage(string.Format(Resources.IDS_CLOSED_JOB_PROHIBITED, formattedKey));
                        return new JobListFields();
                    }
                    if (!_jcViewModel.OnShowConfirmationDialog("Job Cost", string.Format(Resources.IDS_CLOSED_JOB_WARNING, formattedKey)))
                    {
                        return new JobListFields();
                    }
                }
                // The formatted key, not the raw input, is both what is looked up and what a
                // quick-add would create.
                var jobResults = await _jobService.GetSubsetAsync(formattedKey);
                if (jobResults != null)
                {
                    return jobResults;
                }
                // A miss on a job denied by RLS shows the restricted message instead of offering
                // to create it.
                if (_usingJobRLS && await _jobService.JobRLSAccessDeniedAsync(formattedKey))
                {
                    _jcViewModel.OnShowMessage(Resources.IDS_RESTRICTED_JOB_MESSAGE);
                    return new JobListFields();
                }
                var message = string.Format(CultureInfo.InvariantCulture, Resources.IDS_JOB_SEARCH_FAILED, formattedKey);
                if (_jcViewModel.OnShowConfirmationDialog(Resources.IDS_JOB_SEARCH_FAILED_TITLE, message))
                {
                    // The quick-add job is prefilled with the formatted key; after a confirmed
                    // save, that key and the entered description are returned.
                    var qaJobVm = new QuickAddJobViewModel(_container, formattedKey);

                    var setupWindow = new SetupQuickAddWindow(qaJobVm);

                    var jobResources = JCSetupLauncher.GetResourceDictionary("QuickAddTemplate.baml");
                    if (jobResources != null)
                    {
                        setupWindow.Resources.MergedDictionaries.Add(jobResources);
                    }

                    if (setupWindow.ShowDialog() == true)
                    {
                        return new JobListFields
                        {
                            PrimaryKey = formattedKey, Description = qaJobVm.Description
                        };
                    }
                    else
                    {
                        return null;
                    }
                }
                // Declining to create a job returns an empty item and leaves IsNewRecord as it
                // was.
                return new JobListFields();
            }
            catch (Exception ex)
            {
                _jcViewModel.OnHandleException(ex, failedExceptionMessage);
                return new JobListFields();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        ///     Finds the cost code by key.
        /// </summary>
        /// <param name="key">The key.</param>
        internal async Task<JCCostCodeList> InternalFindCostCodeByKey(JCJobCostCodeKey key)
        {
            // Follows the same steps as the extra search, except that a declined create returns a
            // record carrying the formatted cost code with the key's job and extra, so the screen
            // can start a new record from them.
            if (string.IsNullOrEmpty(key.CostCode))
            {
                return new JCCostCodeList();
            }

            if (_jcViewModel.IsDirty && !(OnConfirm(Resources.IDS_CONTINUE_WITHOUT_SAVING_TITLE, Resources.IDS_CONTINUE_WITHOUT_SAVING)))
            {
                return new JCCostCodeList();
            }

            _jcViewModel.SetBusy(true);

            // Default failure text. Inside the try it is replaced using the PHASE custom
            // description, so if that lookup itself throws, the catch reports with this default.
            var failedExceptionMessage = string.Format(Resources.IDS_LOAD_FAILED, "cost code");

            try
            {
                // The custom description call is the first awaited step, so it runs before
                // IsNewRecord is cleared.
                failedExceptionMessage = string.Format(Resources.IDS_LOAD_FAILED, await _customDescriptionService.GetCustomDescriptionAsync("PHASE"));

                _jcViewModel.IsNewRecord = false;
                var unformatedCostCode = await _formattingThreadSafeService.GetUnformattedTextAsync("JCM_MASTER_COST_CODE", "PHASE", key.CostCode);
                var formattedCostCode = await _formattingThreadSafeService.GetFormattedTextAsync("JCM_MASTER_COST_CODE", "PHASE", key.CostCode);
                if (!(await _customDescriptionService.IsValidEntryAsync(18, 0, unformatedCostCode, 255)).Item1)
                    return new JCCostCodeList();
                var result = await _costCodeService.GetSubsetAsync(key);
                if (result != null)
                {
                    return result;
                }

                // Unlike the job and extra searches, a job denied by RLS ends silently here, with
                // an empty item and no message.
                if (_usingJobRLS && await _jobService.JobRLSAccessDeniedAsync(key.Job))
                    return new JCCostCodeList();

                // The custom description looked up under "[18]" fills the first placeholder of the
                // create prompt, and the formatted code fills the second.
                var costCode = await _customDescriptionService.GetCustomDescriptionAsync("[18]");

                var message = string.Format(CultureInfo.InvariantCulture, Resources.IDS_COSTCODE_SEARCH_FAILED, costCode, formattedCostCode);
                if (_jcViewModel.OnShowConfirmationDialog(Resources.IDS_COSTCODE_SEARCH_FAILED_TITLE, message))
                {
                    // The quick-add key carries the formatted code together with the original job
                    // and extra.
                    var costCodeKey = new JCJobCostCodeKey { CostCode = formattedCostCode, Job = key.Job, Extra = key.Extra };
                    var qaCostCodeVm = new QuickAddCostCodeViewModel(_container, costCodeKey);
                    var setupWindow = new SetupQuickAddWindow(qaCostCodeVm);

                    var costCodeResources = JCSetupLauncher.GetResourceDictionary("QuickAddTemplate.baml");
                    if (costCodeResources != null)
                    {
                        setupWindow.Resources.MergedDictionaries.Add(costCodeResources);
                    }

                    if (setupWindow.ShowDialog() == true)
                    {
                        return new JCCostCodeList
                        {
                            PrimaryKey = costCodeKey,
                            Description = qaCostCodeVm.Description
                        };
                    }
                    else
                    {
                        return null;
                    }
                }
                // A declined create sets new-record mode and returns the formatted code with the
                // key's job and extra, rather than an empty item.
                _jcViewModel.IsNewRecord = true;
                return new JCCostCodeList { CostCode = formattedCostCode, Job = key.Job, Extra = key.Extra };
            }
            catch (Exception ex)
            {
                _jcViewModel.OnHandleException(ex, failedExceptionMessage);
                return new JCCostCodeList();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        ///     Finds the category list by key.
        /// </summary>
        /// <param name="key">The key.</param>
        internal async Task<JCCategoryList> InternalFindCategoryListByKeyAsync(JCCategoryListKey key)
        {
            // An empty CostCode in the key ends the search before any prompt or busy flag.
            if (string.IsNullOrEmpty(key.CostCode))
            {
                return new JCCategoryList();
            }

            if (_jcViewModel.IsDirty && !OnConfirm(Resources.IDS_CONTINUE_WITHOUT_SAVING_TITLE, Resources.IDS_CONTINUE_WITHOUT_SAVING))
            {
                return new JCCategoryList();
            }

            _jcViewModel.SetBusy(true);
            var failedExceptionMessage = string.Format(Resources.IDS_LOAD_FAILED, "category");

            try
            {
                // The failure text starts as "category" and switches to the CATEGORY custom
                // description once that call succeeds.
                failedExceptionMessage = string.Format(Resources.IDS_LOAD_FAILED, await _customDescriptionService.GetCustomDescriptionAsync("CATEGORY"));

                var unformatedExtra = await _formattingThreadSafeService.GetUnformattedTextAsync("JCM_MASTER_COST_CODE", "CATEGORY", key.Category);
                var formattedExtra = await _formattingThreadSafeService.GetFormattedTextAsync("JCM_MASTER_COST_CODE", "CATEGORY", key.Category);
                // Validation uses the unformatted category text; only the first tuple element
                // decides whether the search goes on.
                if (!(await _customDescriptionService.IsValidEntryAsync(12, 0, unformatedExtra, 255)).Item1)
                    return new JCCategoryList();
                var result = await _categoryService.GetSubsetAsync(key);
                if (result != null)
                {
                    return result;
                }

                // A job denied by RLS ends silently with an empty item.
                if (_usingJobRLS && await _jobService.JobRLSAccessDeniedAsync(key.Job))
                    return new JCCategoryList();

                // On a miss the user only sees a notice; the dialog's answer is ignored and no
                // quick-add is offered, so an empty item is returned either way.
                var message = string.Format(CultureInfo.InvariantCulture, Resources.IDS_JOB_SEARCH_FAILED, formattedExtra);
                _jcViewModel.OnShowConfirmationDialog(Resources.IDS_JOB_SEARCH_FAILED_TITLE, message);

                return new JCCategoryList();
            }
            catch (Exception ex)
            {
                _jcViewModel.OnHandleException(ex, failedExceptionMessage);
                return new JCCategoryList();
            }
            finally
            {
                _jcViewModel.SetBusy(false);
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuit keeps View from being dereferenced when the view model has
        /// none.
        /// </summary>
        private bool OnConfirm(string title, string message)
        {
            return (_jcViewModel.View != null) && _jcViewModel.View.ShowConfirmationDialog(title, message);
        }
    }
}
