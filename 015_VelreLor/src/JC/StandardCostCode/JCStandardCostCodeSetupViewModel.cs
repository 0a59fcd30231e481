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
    /// The standard cost code setup window's view model: the company's standard cost code.
    /// </summary>
    [CLSCompliant(false)]
    public class JCStandardCostCodeSetupViewModel : JCRecordSetupViewModel<JCStandardCostCode, string>
    {
        /// <summary>
        /// Creates the view model over the session's container.
        /// </summary>
        public JCStandardCostCodeSetupViewModel(IUnityContainer container)
            : base(container)
        {
            var standardCostCodeService = container.Resolve<IStandardCostCodeService>();
            UseRecordService(model => model.CostCode, key => new JCStandardCostCode { CostCode = key }, standardCostCodeService.GetAsync,
                standardCostCodeService.AddAsync, standardCostCodeService.UpdateAsync, standardCostCodeService.RemoveAsync,
                standardCostCodeService.AuditAddedAsync, standardCostCodeService.AuditChangedAsync, standardCostCodeService.AuditRemovedAsync);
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
        /// Loads the standard cost code of the key (a key not on file starts a new record).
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
            return new JCStandardCostCodeSetupSearchViewModel(this);
        }
    }
}
