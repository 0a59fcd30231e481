/*
 * Configures the lookup used to search standard categories by wrapping a setup view model and
 * exposing a single search item. The item lists categories through the wrapped model, shows each
 * by code and description, and loads the picked record back through it. Load failures are reported
 * through the model rather than thrown, and the busy state is cleared afterwards.
 */
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VelreLor.JC.StandardCategory
{
    [CLSCompliant(false)]
    public class JCStandardCategorySetupSearchViewModel : SetupSearchViewModel
    {
        private readonly JCStandardCategorySetupViewModel _setupViewModel;
        private List<SetupSearchItemViewModel> _searchItems = new List<SetupSearchItemViewModel>();

        public JCStandardCategorySetupSearchViewModel(JCStandardCategorySetupViewModel setupViewModel)
            : base(setupViewModel)
        {
            // This check runs only after the base constructor has already received the argument.
            if (setupViewModel == null)
            {
                throw new ArgumentNullException(nameof(setupViewModel));
            }

            // This must come before the search item is built, because CategoryCaptitalized reads
            // this field.
            _setupViewModel = setupViewModel;              
            // The display and description field names must match the dictionary keys built in
            // FetchStandardCategoryListAsync. The capitalization flag is read once, here.
            SetupSearchItemViewModel searchPayrollAccrualSearchItem = new SetupSearchItemViewModel(
                viewModel: SetupViewModel,
                name: "Standard Category",
                displayField: "Category",
                descriptionField: "Description",
                isLoadedPropertyName: "IsLoaded",
                isSelected: "CategoryIsReadOnly",
                capitalized: CategoryCaptitalized(),
                maxLength: 3,
                fetchList: FetchStandardCategoryListAsync,
                loadSelection: LoadStandardCategoryAsync
            );
            _searchItems.Add(searchPayrollAccrualSearchItem);
        }

        #region "Properties"

        public JCStandardCategorySetupViewModel SetupViewModel
        {
            get { return _setupViewModel; }
        }

        public override List<SetupSearchItemViewModel> SearchItems
        {
            get
            {
                return _searchItems;
            }
        }

        /// <summary>
        /// An empty format together with the false flag below keeps the new-record section hidden.
        /// </summary>
        public override string NewRecordSectionFormat => String.Empty;

        public override bool ShowNewRecordSectionFormat => false;

        #endregion

        #region "Standard Category Methods"
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchStandardCategoryListAsync()
        {

            // Each category becomes a field dictionary keyed by its code, so "LAB"/"Labor" yields
            // "LAB" → {Category: LAB, Description: Labor}. Duplicate or null codes make
            // ToDictionary throw.
            return (await _setupViewModel.LoadStandardCategoryListAsync()).Select(standardCategory =>
            new Dictionary<string, string>
            {
                { "Category", standardCategory.Category },
                { "Description", standardCategory.Description }
            }).ToDictionary(dict => dict["Category"]);           
                       
        }

        public async Task LoadStandardCategoryAsync(string category)
        {
            try
            {
                await _setupViewModel.LoadStandardCategoryByKeyAsync(category);
            }
            catch (Exception e)
            {
                // Failures are handed to the model with a search-failed message instead of
                // propagating to the caller.
                SetupViewModel.OnHandleException(e, VelreLor.JCSetup.Properties.Resources.IDS_SEARCH_FAILED);
            }
            finally
            {
                // This runs after success and after a handled failure alike.
                SetupViewModel.SetBusy(false);
            }
        }
        #endregion

        #region Helper Methods
        public bool CategoryCaptitalized()
        {
            return _setupViewModel.CategoryCaptitalized;      
        }
        #endregion
    }
}
