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
        protected override JCJobCategoryKey KeyOf(JCJobCategory model)
        {
            return model.PrimaryKey;
        }

        /// <inheritdoc/>
        protected override Task<JCJobCategory> GetRecordAsync(JCJobCategoryKey key)
        {
            return _categoryService.GetAsync(key);
        }

        /// <inheritdoc/>
        protected override JCJobCategory CreateRecord(JCJobCategoryKey key)
        {
            return new JCJobCategory { PrimaryKey = key };
        }

        /// <inheritdoc/>
        protected override Task AddRecordAsync(JCJobCategory model)
        {
            return _categoryService.AddAsync(model);
        }

        /// <inheritdoc/>
        protected override Task UpdateRecordAsync(JCJobCategory model)
        {
            return _categoryService.UpdateAsync(model);
        }

        /// <inheritdoc/>
        protected override Task RemoveRecordAsync(JCJobCategoryKey key)
        {
            return _categoryService.RemoveAsync(key);
        }

        /// <inheritdoc/>
        protected override Task AuditAddedAsync(JCJobCategoryKey key, IList<Tuple<string, string>> values)
        {
            return _categoryService.AuditAddedAsync(key, values);
        }

        /// <inheritdoc/>
        protected override Task AuditChangedAsync(JCJobCategoryKey key, IList<Tuple<string, string, string>> values)
        {
            return _categoryService.AuditChangedAsync(key, values);
        }

        /// <inheritdoc/>
        protected override Task AuditRemovedAsync(JCJobCategoryKey key, IList<Tuple<string, string>> values)
        {
            return _categoryService.AuditRemovedAsync(key, values);
        }

        /// <inheritdoc/>
        protected override async Task OnRecordLoadedAsync()
        {
            JCJobCategoryKey key = Model.PrimaryKey;
            _customFieldsPage.ApplyCustomFields(await _categoryService.GetCustomFieldsAsync(key.Category, key.CostCode, key.Job, key.Extra));
        }
    }
}
