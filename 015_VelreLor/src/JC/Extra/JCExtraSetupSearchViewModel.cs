/*
 * Runs the lookup search for the job and extra setup view model through two search items: job
 * first, then extra. Each item pairs a fetch delegate with a load delegate. The fetch delegate
 * gets a keyed list from the view model's shared search, and the load delegate passes the chosen
 * key back to the view model. The extra list is filtered by the current job, and loading an extra
 * builds its key from the job model.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.JC.Extra
{
    [CLSCompliant(false)]
    public class JCExtraSetupSearchViewModel : SetupSearchViewModel
    {
        private JCExtraSetupViewModel _setupViewModel;
        /// <summary>
        /// The items stay in the order the constructor adds them. SearchItems returns this same
        /// list instance, not a copy.
        /// </summary>
        private List<SetupSearchItemViewModel> _searchItems = new List<SetupSearchItemViewModel>();

        public JCExtraSetupSearchViewModel(JCExtraSetupViewModel setupViewModel)
            : base(setupViewModel)
        {
            if (setupViewModel == null)
            {
                throw new ArgumentNullException(nameof(setupViewModel));
            }

            _setupViewModel = setupViewModel;

            // The loaded and read-only state names are passed with nameof, so they follow any
            // renames of those view model properties.
            var jobSearchItem = new SetupSearchItemViewModel(
                        SetupViewModel,
                        "Job",
                        "Job",
                        "JobDescription",
                        nameof(SetupViewModel.JobIsLoaded),
                        nameof(SetupViewModel.JobIsReadOnly),
                        false,
                        10,
                        this.FetchJobListAsync,
                        this.LoadJobAsync);
            _searchItems.Add(jobSearchItem);

            // The caption is read from ExtrasCustomDescription once, here, so later changes to
            // that description don't update this item.
            var extraSearchItem = new SetupSearchItemViewModel(
                        SetupViewModel,
                        SetupViewModel.ExtrasCustomDescription,
                        "Extra",
                        "Description",
                        nameof(SetupViewModel.IsLoaded),
                        nameof(SetupViewModel.ExtraIsReadOnly),
                        false,
                        10,
                        this.FetchExtraListAsync,
                        this.LoadExtraAsync);
            _searchItems.Add(extraSearchItem);
        }

        public JCExtraSetupViewModel SetupViewModel
        {
            get
            {
                return _setupViewModel;
            }
        }

        public override List<SetupSearchItemViewModel> SearchItems
        {
            get
            {
                return _searchItems;
            }
        }

        public override string NewRecordSectionFormat
        {
            get
            {
                // The section format is always empty. Whether it shows depends on
                // ShowNewRecordSectionFormat, which follows IsNewRecord.
                return string.Empty;
            }
        }

        public override bool ShowNewRecordSectionFormat
        {
            get
            {
                return _setupViewModel.IsNewRecord;
            }
        }

        #region InitiateAsyncCollections
        /// <summary>
        /// This method initiates the Job F4 Async Collection
        /// </summary>
        /// <returns>Returns Job List</returns>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchJobListAsync()
        {
            return await _setupViewModel.F4SharedSearch.FetchJobListAsync();
        }

        public async Task LoadJobAsync(string job)
        {
            await _setupViewModel.InternalFindJobByKey(job);
        }

        /// <summary>
        /// This method initiates the Extra F4 Async Collection
        /// </summary>
        /// <returns>Returns Extra List</returns>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchExtraListAsync()
        {
            // Job is read each time this runs, so the extras listed belong to whichever job is set
            // when the search is opened.
            return await _setupViewModel.F4SharedSearch
                           .FetchExtraListFilteredByJobAsync(_setupViewModel.Job, SetupViewModel.ExtrasCustomDescription);
        }

        public async Task LoadExtraAsync(string extra)
        {
            // Job is taken from the loaded JobModel, not from the Job property that
            // FetchExtraListAsync filters by.
            var key = new JCJobExtraKey
            {
                Extra = extra,
                Job = _setupViewModel.JobModel.Job
            };

            await _setupViewModel.LoadExtraByKeyAsync(key);
        }
        #endregion

    }
}
