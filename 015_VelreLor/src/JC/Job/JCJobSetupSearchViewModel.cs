using System;
using System.Collections.Generic;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// The job setup window's search bar: the job number (its F4 list is the company's jobs); a number not on file
    /// starts a new job.
    /// </summary>
    [CLSCompliant(false)]
    public class JCJobSetupSearchViewModel : SetupSearchViewModel
    {
        private readonly List<SetupSearchItemViewModel> _searchItems;

        /// <summary>
        /// Creates the search bar of the job setup view model.
        /// </summary>
        public JCJobSetupSearchViewModel(JCJobSetupViewModel setupViewModel)
            : base(setupViewModel)
        {
            _searchItems = new List<SetupSearchItemViewModel>
            {
                new SetupSearchItemViewModel(setupViewModel, "Job", "Model.Job", "Model.Description", "IsLoaded", null, false, 10,
                    setupViewModel.F4SharedSearch.FetchJobListAsync, setupViewModel.LoadJobByKeyAsync),
            };
        }

        /// <summary>The job number.</summary>
        public override List<SetupSearchItemViewModel> SearchItems
        {
            get { return _searchItems; }
        }

        /// <summary>No format is shown for a new job.</summary>
        public override string NewRecordSectionFormat
        {
            get { return String.Empty; }
        }

        /// <summary>No format is shown for a new job.</summary>
        public override bool ShowNewRecordSectionFormat
        {
            get { return false; }
        }
    }
}
