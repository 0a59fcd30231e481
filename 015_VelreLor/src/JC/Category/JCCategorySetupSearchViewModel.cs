/*
 * Builds the search panel for the job cost category setup screen as a chain of search items: Job,
 * an optional Extra, Cost Code and Category. Each item gets a fetch delegate that lists candidates
 * and a load delegate that selects one, and both call into the shared setup view model. The lists
 * below Job pass the Job, Extra and CostCode currently held by that view model, so each list
 * depends on the levels chosen above it. Cost code and category each offer two lists, keyed by
 * display label: the one scoped to the job and a standard one. Loading a category reports any
 * error with a search-failed message and clears the busy flag either way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.JCSetup.Properties;
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using System.Threading.Tasks;

namespace VelreLor.JC.Category
{
    [CLSCompliant(false)]
    public class JCCategorySetupSearchViewModel : SetupSearchViewModel
    {
        #region  Private Member Variables
        private JCCategorySetupViewModel _setupViewModel;
        /// <summary>
        /// Items are added in display order, and SearchItems returns this same list instance.
        /// </summary>
        private List<SetupSearchItemViewModel> _searchItems = new List<SetupSearchItemViewModel>();
        #endregion
        
        public JCCategorySetupSearchViewModel(JCCategorySetupViewModel setupViewModel) : base(setupViewModel)
        {
            if (setupViewModel == null)
            {
                throw new ArgumentNullException("setupViewModel");
            }

            _setupViewModel = setupViewModel;

            //initialize and set the SearchItem list
            SetupSearchItemViewModel jobSearch = new SetupSearchItemViewModel(this.SetupViewModel, "Job", "Job",
                "JobDescription", nameof(SetupViewModel.IsLoaded), nameof(SetupViewModel.JobIsReadOnly), false, 10,
                FetchJobListAsync, LoadJobAsync);
            _searchItems.Add(jobSearch);

            // With extras tracking off the list holds three items and Cost Code and Category sit
            // one position earlier than when it is on, where it holds four.
            if (_setupViewModel.TrackingExtrasEnabled)
            {
                SetupSearchItemViewModel extraSearch = new SetupSearchItemViewModel(this.SetupViewModel,
                    SetupViewModel.ExtrasCustomDescription, "Extra", "ExtraDescription",
                    nameof(SetupViewModel.IsLoaded), nameof(SetupViewModel.ExtraIsReadOnly), false, 10,
                    FetchExtraListAsync, LoadExtraAsync);
                _searchItems.Add(extraSearch);
            }

            SetupSearchItemViewModel costCodeSearch = new SetupSearchItemViewModel(this.SetupViewModel,
                SetupViewModel.CostCodeCustomDescription, "CostCode", "CostCodeDescription",
                nameof(SetupViewModel.IsLoaded), nameof(SetupViewModel.CostCodeIsReadOnly),
                false, 10, FetchCostCodeViewListAsync, LoadCostCodeAsync);
            _searchItems.Add(costCodeSearch);

            // The capitalization flag is read once here, so a later change on the setup view model
            // does not reach this item. Category also passes 3 where the other items pass 10.
            SetupSearchItemViewModel categorySearch = new SetupSearchItemViewModel(this.SetupViewModel, "Category", "Category",
                "Description", nameof(SetupViewModel.IsLoaded), nameof(SetupViewModel.CategoryIsReadOnly), 
                CategoryCaptitalized(), 3,
                FetchCategoryViewListAsync, LoadCategoryAsync);
            _searchItems.Add(categorySearch);
        }
        
        public JCCategorySetupViewModel SetupViewModel
        {
            get { return _setupViewModel; }
        }

        public override List<SetupSearchItemViewModel> SearchItems
        {
            get { return _searchItems; }
        }

        public override string NewRecordSectionFormat
        {
            get { return string.Empty; }
        }

        public override bool ShowNewRecordSectionFormat
        {
            get { return false; }
        }

        /// <summary>
        /// The ordinals run 0 to 3 and follow the insertion order of the full four-item list.
        /// </summary>
        public enum SearchItemSelector
        {
            Job,
            Extra,
            CostCode,
            Category
        }
        
        #region Public Members

        /// <summary>
        /// A new dictionary is built on every read, so the labels follow the current
        /// CostCodeCustomDescription. For example, a description of "Phase" gives the keys "Phase"
        /// and "Standard Phase". A null description throws, because a dictionary rejects null keys.
        /// </summary>
        public Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>> FetchCostCodeViewListAsync
        {
            get
            {
                return new Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>>
                {
                    { _setupViewModel.CostCodeCustomDescription, FetchCostCodeListAsync },
                    { "Standard " + _setupViewModel.CostCodeCustomDescription, FetchStandardCostCodeListAsync }
                };
            }
        }

        /// <summary>
        /// This is built the same way as the cost code map but uses CategoryCustomDescription. The
        /// first entry lists categories under the current job, extra and cost code, and the
        /// "Standard " entry lists the standard ones.
        /// </summary>
        public Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>> FetchCategoryViewListAsync
        {
            get
            {
                return new Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>>
                {
                    { _setupViewModel.CategoryCustomDescription, FetchCategoryListAsync },
                    { "Standard " + _setupViewModel.CategoryCustomDescription, FetchStandardCategoryListAsync }
                };
            }
        }
        #endregion

        #region Public F4 List & Search Functions

        /// <summary>
        /// Create list for Job Code modal.
        /// </summary>
        /// <returns>List of Job Detail</returns>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchJobListAsync()
        {
            return await _setupViewModel.F4SharedSearch.FetchJobListAsync();
        }

        /// <summary>
        /// Select specific Job row from the F4 list.
        /// </summary>
        /// <param name="job">Selected Job</param>
        public async Task LoadJobAsync(string job)
        {
            await _setupViewModel.InternalFindJobByKey(job);
        }

        /// <summary>
        /// Create list for Extra modal.
        /// </summary>
        /// <returns>List of Job Extra Detail</returns>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchExtraListAsync()
        {
            // Extras are filtered by the job currently selected on the setup view model. If no job
            // has been loaded yet, the filter gets whatever Job holds at that moment.
            return await _setupViewModel.F4SharedSearch.FetchExtraListFilteredByJobAsync(_setupViewModel.Job, _setupViewModel.ExtrasCustomDescription);
        }

        /// <summary>
        /// Select specific Job/Extra row from the F4 list.
        /// </summary>
        /// <param name="extra"></param>
        public async Task LoadExtraAsync(string extra)
        {
            // The key pairs the chosen extra with the job taken from JobModel, not from the Job
            // property that the other loaders read.
            await _setupViewModel.InternalFindExtraByKey(new JCJobExtraKey()
            {
                Extra = extra,
                Job = _setupViewModel.JobModel.Job
            });
        }

        /// <summary>
        /// Create list for Cost Code modal.
        /// </summary>
        /// <returns>List of Job Cost Code Detail</returns>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchCostCodeListAsync()
        {
            // The cost code list is scoped to the current job and extra. The custom description is
            // passed along, presumably for labelling.
            return await _setupViewModel.F4SharedSearch.FetchCostCodeListAsync(_setupViewModel.Job, _setupViewModel.Extra, 
                _setupViewModel.CostCodeCustomDescription);
        }

        /// <summary>
        /// Select specific row from the F4 list.
        /// </summary>
        /// <param name="costcode"></param>
        public async Task LoadCostCodeAsync(string costcode)
        {
            // The full cost code key is assembled from the clicked value plus the job and extra
            // already selected, so Job and Extra must be set before a cost code is loaded.
            await _setupViewModel.InternalFindCostCodeByKey(new JCJobCostCodeKey()
            {
                CostCode = costcode,
                Extra = _setupViewModel.Extra,
                Job = _setupViewModel.Job
            });
        }

        /// <summary>
        /// Create list for Category modal.
        /// </summary>
        /// <returns>List of JCJobCategory</returns>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchCategoryListAsync()
        {
            // Categories are listed only for the currently selected job, extra and cost code
            // triple.
            return await _setupViewModel.F4SharedSearch.FetchCategoryListAsync(_setupViewModel.Job, _setupViewModel.Extra, _setupViewModel.CostCode);
        }

        /// <summary>
        /// Create list for Standard Cost Code modal.
        /// </summary>
        /// <returns>List of Standard Cost Code</returns>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchStandardCostCodeListAsync()
        {
            // Standard lists take no job context, so they return the same results whatever is
            // selected above.
            return await _setupViewModel.F4SharedSearch.FetchStandardCostCodeListAsync(_setupViewModel.CostCodeCustomDescription);
        }

        /// <summary>
        /// Create list for Standard Category modal.
        /// </summary>
        /// <returns>List of Standard Category</returns>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchStandardCategoryListAsync()
        {
            return await _setupViewModel.F4SharedSearch.FetchStandardCategoryListAsync();
        }

        /// <summary>
        /// Select specific row from the F4 list.
        /// </summary>
        /// <param name="category"></param>
        public async Task LoadCategoryAsync(string category)
        {
            // Only this loader wraps its call in error handling. Failures from the job, extra and
            // cost code loaders propagate to the caller.
            try
            {
                await _setupViewModel.LoadCategoryByKeyAsync(new JCJobCategoryKey
                {
                    Category = category,
                    Job = _setupViewModel.Job,
                    Extra = _setupViewModel.Extra,
                    CostCode = _setupViewModel.CostCode                   
                });
            }
            catch (Exception e)
            {
                // The exception is handed to the setup view model together with the search-failed
                // resource string instead of being rethrown.
                SetupViewModel.OnHandleException(e, Resources.IDS_SEARCH_FAILED);
            }
            finally
            {
                // This runs after both success and failure, so the busy state is cleared even when
                // the lookup throws. The method itself never sets busy to true.
                SetupViewModel.SetBusy(false);
            }
        }

        #endregion

        /// <summary>
        /// This forwards the setup view model's flag, and the constructor consults it once when it
        /// builds the category search item.
        /// </summary>
        public bool CategoryCaptitalized()
        {
            return _setupViewModel.CategoryCaptitalized;
        }
    }
}
