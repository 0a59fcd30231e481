using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.JCSetup.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JC.StandardCategory
{
    /// <summary>
    /// The category setup window's view model: the company's standard record.
    /// </summary>
    [CLSCompliant(false)]
    public class JCStandardCategorySetupViewModel : JCRecordSetupViewModel<JCStandardCategory, string>
    {
        private readonly IStandardCategoryService _standardCategoryService;

        /// <summary>
        /// Creates the view model over the session's container.
        /// </summary>
        public JCStandardCategorySetupViewModel(IUnityContainer container)
            : base(container)
        {
            _standardCategoryService = container.Resolve<IStandardCategoryService>();
            Title = "Standard " + CustomDescriptionService.GetCustomDescription("[12]") + " Setup";
            var fieldCodes = CustomDescriptionService as ISQLCustomDescriptionService;
            CategoryCaptitalized = fieldCodes != null && fieldCodes.GetAllCapsForField(12);
        }

        /// <summary>True when categories are kept in capitals.</summary>
        public bool CategoryCaptitalized { get; private set; }

        /// <summary>True while the category cannot be changed (a record is loaded).</summary>
        public bool CategoryIsReadOnly
        {
            get { return IsLoaded; }
        }

        /// <summary>The company's standard categories.</summary>
        public Task<IEnumerable<JCStandardCategoryList>> LoadStandardCategoryListAsync()
        {
            return _standardCategoryService.GetSubsetAsync();
        }

        /// <summary>
        /// Loads the category of the key (a key not on file starts a new record).
        /// </summary>
        public Task LoadStandardCategoryByKeyAsync(string key)
        {
            return LoadRecordAsync(key);
        }

        /// <inheritdoc/>
        protected override IEnumerable<ISetupPageViewModel> CreatePages()
        {
            return new ISetupPageViewModel[] { new JCSetupRecordPageViewModel("General", "STDCATEGORY/general.htm", "Description", "CostUnitDescription") };
        }

        /// <inheritdoc/>
        protected override SetupSearchViewModel CreateSearchViewModel()
        {
            return new JCStandardCategorySetupSearchViewModel(this);
        }

        /// <inheritdoc/>
        protected override string KeyOf(JCStandardCategory model)
        {
            return model.Category;
        }

        /// <inheritdoc/>
        protected override Task<JCStandardCategory> GetRecordAsync(string key)
        {
            return _standardCategoryService.GetAsync(key);
        }

        /// <inheritdoc/>
        protected override JCStandardCategory CreateRecord(string key)
        {
            return new JCStandardCategory { Category = key };
        }

        /// <inheritdoc/>
        protected override Task AddRecordAsync(JCStandardCategory model)
        {
            return _standardCategoryService.AddAsync(model);
        }

        /// <inheritdoc/>
        protected override Task UpdateRecordAsync(JCStandardCategory model)
        {
            return _standardCategoryService.UpdateAsync(model);
        }

        /// <inheritdoc/>
        protected override Task RemoveRecordAsync(string key)
        {
            return _standardCategoryService.RemoveAsync(key);
        }

        /// <inheritdoc/>
        protected override Task AuditAddedAsync(string key, IList<Tuple<string, string>> values)
        {
            return _standardCategoryService.AuditAddedAsync(key, values);
        }

        /// <inheritdoc/>
        protected override Task AuditChangedAsync(string key, IList<Tuple<string, string, string>> values)
        {
            return _standardCategoryService.AuditChangedAsync(key, values);
        }

        /// <inheritdoc/>
        protected override Task AuditRemovedAsync(string key, IList<Tuple<string, string>> values)
        {
            return _standardCategoryService.AuditRemovedAsync(key, values);
        }
    }
}
