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
    /// The standard category setup window's view model: the company's standard category.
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
            UseRecordService(model => model.Category, key => new JCStandardCategory { Category = key }, _standardCategoryService.GetAsync,
                _standardCategoryService.AddAsync, _standardCategoryService.UpdateAsync, _standardCategoryService.RemoveAsync,
                _standardCategoryService.AuditAddedAsync, _standardCategoryService.AuditChangedAsync, _standardCategoryService.AuditRemovedAsync);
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
    }
}
