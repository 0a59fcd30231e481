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
    /// The category setup window's view model: a job's category (job, extra, cost code, category) and its custom fields.
    /// </summary>
    [CLSCompliant(false)]
    public class JCExtraSetupViewModel : JCJobRecordSetupViewModel<JCJobExtra, JCJobExtraKey>
    {
        private readonly IExtraService _extraService;

        /// <summary>
        /// Creates the view model over the session's container.
        /// </summary>
        public JCExtraSetupViewModel(IUnityContainer container)
            : base(container)
        {
            _extraService = container.Resolve<IExtraService>();
            Title = ExtrasCustomDescription + " Setup";
        }

        /// <summary>
        /// Loads the category of the key (a key not on file starts a new category).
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

        /// <inheritdoc/>
        protected override JCJobExtraKey KeyOf(JCJobExtra model)
        {
            return model.PrimaryKey;
        }

        /// <inheritdoc/>
        protected override Task<JCJobExtra> GetRecordAsync(JCJobExtraKey key)
        {
            return _extraService.GetAsync(key);
        }

        /// <inheritdoc/>
        protected override JCJobExtra CreateRecord(JCJobExtraKey key)
        {
            return new JCJobExtra { PrimaryKey = key };
        }

        /// <inheritdoc/>
        protected override Task AddRecordAsync(JCJobExtra model)
        {
            return _extraService.AddAsync(model);
        }

        /// <inheritdoc/>
        protected override Task UpdateRecordAsync(JCJobExtra model)
        {
            return _extraService.UpdateAsync(model);
        }

        /// <inheritdoc/>
        protected override Task RemoveRecordAsync(JCJobExtraKey key)
        {
            return _extraService.RemoveAsync(key);
        }

        /// <inheritdoc/>
        protected override Task AuditAddedAsync(JCJobExtraKey key, IList<Tuple<string, string>> values)
        {
            return _extraService.AuditAddedAsync(key, values);
        }

        /// <inheritdoc/>
        protected override Task AuditChangedAsync(JCJobExtraKey key, IList<Tuple<string, string, string>> values)
        {
            return _extraService.AuditChangedAsync(key, values);
        }

        /// <inheritdoc/>
        protected override Task AuditRemovedAsync(JCJobExtraKey key, IList<Tuple<string, string>> values)
        {
            return _extraService.AuditRemovedAsync(key, values);
        }
    }
}
