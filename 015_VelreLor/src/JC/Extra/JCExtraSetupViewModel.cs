using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.JCSetup.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JC.Extra
{
    /// <summary>
    /// The extra setup window's view model: a job's extra (job, extra) and its totals.
    /// </summary>
    [CLSCompliant(false)]
    public class JCExtraSetupViewModel : JCJobRecordSetupViewModel<JCJobExtra, JCJobExtraKey>
    {
        /// <summary>
        /// Creates the view model over the session's container.
        /// </summary>
        public JCExtraSetupViewModel(IUnityContainer container)
            : base(container)
        {
            var extraService = container.Resolve<IExtraService>();
            UseRecordService(model => model.PrimaryKey, key => new JCJobExtra { PrimaryKey = key }, extraService.GetAsync,
                extraService.AddAsync, extraService.UpdateAsync, extraService.RemoveAsync,
                extraService.AuditAddedAsync, extraService.AuditChangedAsync, extraService.AuditRemovedAsync);
            Title = ExtrasCustomDescription + " Setup";
        }

        /// <summary>
        /// Loads the extra of the key (a key not on file starts a new extra).
        /// </summary>
        public Task LoadExtraByKeyAsync(JCJobExtraKey key)
        {
            return LoadRecordAsync(key);
        }

        /// <inheritdoc/>
        protected override IEnumerable<ISetupPageViewModel> CreatePages()
        {
            return new ISetupPageViewModel[]
            {
                new JCSetupRecordPageViewModel("General", "EXTRA/general.htm", "Description"),
                new JCExtraSetupContractTotalsPageViewModel(this) { Name = "Contract Totals" },
                new JCExtraSetupMWandCustomTotalPageViewModel(this) { Name = "Misc and Custom Totals" },
            };
        }

        /// <inheritdoc/>
        protected override SetupSearchViewModel CreateSearchViewModel()
        {
            return new JCExtraSetupSearchViewModel(this);
        }
    }
}
