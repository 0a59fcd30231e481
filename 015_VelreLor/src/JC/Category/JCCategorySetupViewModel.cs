using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.JCSetup.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JC.Category
{
    /// <summary>
    /// The category setup window's view model: a job's category (job, extra, cost code, category) and its custom fields.
    /// </summary>
    [CLSCompliant(false)]
    public class JCCategorySetupViewModel : JCJobRecordSetupViewModel<JCJobCategory, JCJobCategoryKey>
    {
        private readonly ICategoryService _categoryService;
        private JCCategorySetupCustomFieldsPageViewModel _customFieldsPage;

        /// <summary>
        /// Creates the view model over the session's container.
        /// </summary>
        public JCCategorySetupViewModel(IUnityContainer container)
            : base(container)
        {
            _categoryService = container.Resolve<ICategoryService>();
            UseRecordService(model => model.PrimaryKey, key => new JCJobCategory { PrimaryKey = key }, _categoryService.GetAsync,
                _categoryService.AddAsync, _categoryService.UpdateAsync, _categoryService.RemoveAsync,
                _categoryService.AuditAddedAsync, _categoryService.AuditChangedAsync, _categoryService.AuditRemovedAsync);
            Title = CategoryCustomDescription + " Setup";
        }

        /// <summary>
        /// Loads the category of the key (a key not on file starts a new category).
        /// </summary>
        public Task LoadCategoryByKeyAsync(JCJobCategoryKey key)
        {
            return LoadRecordAsync(key);
        }

        /// <inheritdoc/>
        protected override IEnumerable<ISetupPageViewModel> CreatePages()
        {
            _customFieldsPage = new JCCategorySetupCustomFieldsPageViewModel(this) { Name = "Custom Fields" };
            return new ISetupPageViewModel[] { new JCSetupRecordPageViewModel("General", "CATEGORY/general.htm", "Description"), _customFieldsPage };
        }

        /// <inheritdoc/>
        protected override SetupSearchViewModel CreateSearchViewModel()
        {
            return new JCCategorySetupSearchViewModel(this);
        }

        /// <inheritdoc/>
        protected override async Task OnRecordLoadedAsync()
        {
            JCJobCategoryKey key = Model.PrimaryKey;
            _customFieldsPage.ApplyCustomFields(await _categoryService.GetCustomFieldsAsync(key.Category, key.CostCode, key.Job, key.Extra));
        }
    }
}
