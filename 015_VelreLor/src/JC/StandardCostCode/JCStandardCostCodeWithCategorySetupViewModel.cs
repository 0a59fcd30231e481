using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.JCSetup.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JC.StandardCostCode
{
    /// <summary>
    /// The category setup window's view model: the company's standard record.
    /// </summary>
    [CLSCompliant(false)]
    public class JCStandardCostCodeWithCategorySetupViewModel : JCRecordSetupViewModel<JCStandardCostCode, string>
    {
        private readonly IStandardCostCodeService _standardCostCodeService;

        /// <summary>
        /// Creates the view model over the session's container.
        /// </summary>
        public JCStandardCostCodeWithCategorySetupViewModel(IUnityContainer container)
            : base(container)
        {
            _standardCostCodeService = container.Resolve<IStandardCostCodeService>();
            Title = "Standard " + CostCodeCustomDescription + " Setup";
            CostCodeExampleFormatWithSectionNames = container.Resolve<ICostCodeService>().GetExampleFormatWithSectionNames();
        }

        /// <summary>The company's term for a cost code.</summary>
        public string CostCodeCustomDescription
        {
            get { return CustomDescriptionService.GetCustomDescription("[18]"); }
        }

        /// <summary>The cost code mask with its section names.</summary>
        public string CostCodeExampleFormatWithSectionNames { get; private set; }

        /// <summary>True while the cost code cannot be changed (a record is loaded).</summary>
        public bool CostCodeIsReadOnly
        {
            get { return IsLoaded; }
        }

        /// <summary>
        /// Loads the category of the key (a key not on file starts a new record).
        /// </summary>
        public Task LoadStandardCostCodeByKeyAsync(string key)
        {
            return LoadRecordAsync(key);
        }

        /// <inheritdoc/>
        protected override IEnumerable<ISetupPageViewModel> CreatePages()
        {
            return new ISetupPageViewModel[] { new JCSetupRecordPageViewModel("General", "STDCOSTCODE/general.htm", "Description", "CostUnitDescription") };
        }

        /// <inheritdoc/>
        protected override SetupSearchViewModel CreateSearchViewModel()
        {
            return new JCStandardCostCodeWithCategorySetupSearchViewModel(this);
        }

        /// <inheritdoc/>
        protected override string KeyOf(JCStandardCostCode model)
        {
            return model.CostCode;
        }

        /// <inheritdoc/>
        protected override Task<JCStandardCostCode> GetRecordAsync(string key)
        {
            return _standardCostCodeService.GetAsync(key);
        }

        /// <inheritdoc/>
        protected override JCStandardCostCode CreateRecord(string key)
        {
            return new JCStandardCostCode { CostCode = key };
        }

        /// <inheritdoc/>
        protected override Task AddRecordAsync(JCStandardCostCode model)
        {
            return _standardCostCodeService.AddAsync(model);
        }

        /// <inheritdoc/>
        protected override Task UpdateRecordAsync(JCStandardCostCode model)
        {
            return _standardCostCodeService.UpdateAsync(model);
        }

        /// <inheritdoc/>
        protected override Task RemoveRecordAsync(string key)
        {
            return _standardCostCodeService.RemoveAsync(key);
        }

        /// <inheritdoc/>
        protected override Task AuditAddedAsync(string key, IList<Tuple<string, string>> values)
        {
            return _standardCostCodeService.AuditAddedAsync(key, values);
        }

        /// <inheritdoc/>
        protected override Task AuditChangedAsync(string key, IList<Tuple<string, string, string>> values)
        {
            return _standardCostCodeService.AuditChangedAsync(key, values);
        }

        /// <inheritdoc/>
        protected override Task AuditRemovedAsync(string key, IList<Tuple<string, string>> values)
        {
            return _standardCostCodeService.AuditRemovedAsync(key, values);
        }
    }
}
