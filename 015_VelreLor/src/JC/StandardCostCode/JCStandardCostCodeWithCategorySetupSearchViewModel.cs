namespace VelreLor.JC.StandardCostCode
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using VelreLor.JCSetup.Properties;
    using VelreLor.MvvmInfrastructure;
    using VelreLor.SetupInfrastructure.Setup.ViewModel;

    /// <summary>
    /// View Model for JC Standard Cost Code Setup and Search.
    /// </summary>
    [System.CLSCompliant(false)] 
    public class JCStandardCostCodeWithCategorySetupSearchViewModel : SetupSearchViewModel
    {
        #region Private Data Members

        JCStandardCostCodeWithCategorySetupViewModel _setupViewModel;

        List<SetupSearchItemViewModel> _searchItems = new List<SetupSearchItemViewModel>();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes an instance of the JC Standard Cost Code Setup Search View Model.
        /// </summary>
        /// <param name="setupViewModel">JC Standard Cost Code Setup View Model.</param>
        public JCStandardCostCodeWithCategorySetupSearchViewModel(JCStandardCostCodeWithCategorySetupViewModel setupViewModel)
            : base(setupViewModel)
        {
            // Checked before the field is set. The base constructor has already received the same
            // argument by this point.
            if (setupViewModel == null)
                throw new ArgumentNullException("setupViewModel");

            _setupViewModel = setupViewModel;

            // Only one search item is registered. Its title reuses the custom cost code
            // description, and the two methods passed last supply the list and load the chosen
            // key.
            SetupSearchItemViewModel searchItem = new SetupSearchItemViewModel(
                SetupViewModel,
                "Standard " + SetupViewModel.CostCodeCustomDescription,
                "CostCode",
                "Description",
                "IsLoaded",
                "CostCodeIsReadOnly",
                false,
                10,
                FetchStandardCostCodeListAsync,
                LoadStandardCostCodeAsync);

            this._searchItems.Add(searchItem);
        }

        #endregion

        #region Public Properties

        public JCStandardCostCodeWithCategorySetupViewModel SetupViewModel
        {
            get { return _setupViewModel; }
        }

        /// <summary>
        /// Gets a list containing the set of search items.
        /// </summary>
        public override List<SetupSearchItemViewModel> SearchItems
        {
            get { return this._searchItems; }
        }

        public override string NewRecordSectionFormat
        {
            get { return _setupViewModel.CostCodeExampleFormatWithSectionNames; }
        }

        public override bool ShowNewRecordSectionFormat
        {
            // The code format is shown only while a new record is being entered.
            get { return _setupViewModel.IsNewRecord; }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Query the list of default cost codes.
        /// </summary>
        /// <returns>A list of standard cost codes.</returns>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchStandardCostCodeListAsync()
        {
            // Passes the custom description along with the request so the returned list uses the
            // same wording as the search item title.
            return await _setupViewModel.F4SharedSearch.FetchStandardCostCodeListAsync(_setupViewModel.CostCodeCustomDescription);
        }


        /// <summary>
        /// Loads the specified standard cost code by key.
        /// </summary>
        /// <param name="category">The key of the standard cost code to load.</param>
        public async Task LoadStandardCostCodeAsync(string category)
        {
            try
            {
                await _setupViewModel.LoadStandardCostCodeByKeyAsync(category);
            }
            catch (Exception exception)
            {
                // A failed load is reported as a failed search and is not rethrown, so the
                // caller's awaited task completes normally.
                SetupViewModel.OnHandleException(exception, Resources.IDS_SEARCH_FAILED);
            }
            finally
            {
                // Clears the busy state whether the load succeeded or failed, so a failed search
                // never leaves the screen stuck busy. The busy state is not set in this method.
                SetupViewModel.SetBusy(false);
            }
        }

        #endregion
    }
}
