/*
 * Supplies the standard cost code setup screen with its search, built around the one setup view
 * model it wraps. The constructor creates a single search item that is wired to
 * FetchStandardCostCodeListAsync for the list and to LoadStandardCostCodeAsync for loading a
 * chosen key. Both methods, and the new-record format properties, read from or call into that
 * setup view model.
 */
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.JCSetup.Properties;

namespace VelreLor.JC.StandardCostCode
{
    [CLSCompliant(false)]
    public class JCStandardCostCodeSetupSearchViewModel : SetupSearchViewModel
    {
        #region Fields

        private List<SetupSearchItemViewModel> _searchItems = new List<SetupSearchItemViewModel>();
        private JCStandardCostCodeSetupViewModel _setupViewModel;

        #endregion

        #region Constructor
        public JCStandardCostCodeSetupSearchViewModel(JCStandardCostCodeSetupViewModel setupViewModel) :
            base(setupViewModel)
        {
            // The base constructor has already received the argument by the time this check runs.
            if (setupViewModel == null)
            {
                throw new ArgumentNullException("setupViewModel");
            }

            _setupViewModel = setupViewModel;

            // The label adds the custom description, so a description of "Cost Code" gives
            // "Standard Cost Code"; the two method groups become the item's fetch and load
            // callbacks.
            SetupSearchItemViewModel searchItem_StntdCC = new SetupSearchItemViewModel(this.SetupViewModel, "Standard " + this.SetupViewModel.CostCodeCustomDescription, "CostCode", "Description", "IsLoaded", "CostCodeIsReadOnly", false, 10, FetchStandardCostCodeListAsync, LoadStandardCostCodeAsync);
            _searchItems.Add(searchItem_StntdCC);
        }

        #endregion

        #region Properties
        public JCStandardCostCodeSetupViewModel SetupViewModel
        {
            get { return _setupViewModel; }
        }

        public override List<SetupSearchItemViewModel> SearchItems
        {
            get { return _searchItems; }
        }

        public override string NewRecordSectionFormat
        {
            get { return _setupViewModel.CostCodeExampleFormatWithSectionNames; }
        }

        public override bool ShowNewRecordSectionFormat
        {
            //Added ShowNewRecordSectionFormat to display the section format labels in new entry too
            get { return _setupViewModel.IsNewRecord; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Get Standard Cost Code List
        /// </summary>
        /// <returns>List of Standard Cost Codes</returns>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchStandardCostCodeListAsync()
        {
            // Forwards the custom description to the shared search, and the list comes back as a
            // string-keyed dictionary of inner string dictionaries.
            return await _setupViewModel.F4SharedSearch.FetchStandardCostCodeListAsync(_setupViewModel.CostCodeCustomDescription);
        }
        /// <summary>
        /// Load Standard Cost Code
        /// </summary>
        /// <param name="category">category</param>
        public async Task LoadStandardCostCodeAsync(string category)
        {
            try
            {
                await _setupViewModel.LoadStandardCostCodeByKeyAsync(category);
            }
            catch (Exception ex)
            {
                // The exception is reported with the search-failed message and not rethrown, so
                // callers see the task complete normally.
                this.SetupViewModel.OnHandleException(ex, Resources.IDS_SEARCH_FAILED);
            }
            finally
            {
                // Busy is cleared whether the load succeeded or threw.
                this.SetupViewModel.SetBusy(false);
            }
        }

        #endregion

    }
}
