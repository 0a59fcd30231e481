using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sage.Business.Security;
using Unity;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.GL.Model;
using VelreLor.AccountingServices.Interfaces.GL;
using VelreLor.AccountingServices.Interfaces.Service.AP;
using VelreLor.AccountingServices.Interfaces.Service.CM;
using VelreLor.AccountingServices.Interfaces.Service.GL;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.TX;
using VelreLor.JCSetup.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// The job setup window's view model: a job with its general, contract, AP and GL, billing and totals pages,
    /// and the lists those pages offer (AP, CM, GL, TX, security roles).
    /// </summary>
    [CLSCompliant(false)]
    public class JCJobSetupViewModel : JCRecordSetupViewModel<JobAllFields, string>
    {
        private readonly IJCMasterService _jcMasterService;
        private readonly IDictionary<string, bool> _dataFiles;
        private readonly Dictionary<string, string> _customLabels = new Dictionary<string, string>();

        /// <summary>
        /// Creates the view model over the session's container.
        /// </summary>
        public JCJobSetupViewModel(IUnityContainer container)
            : base(container)
        {
            var jobService = container.Resolve<IJCJobService>();
            UseRecordService(model => model.Job, key => new JobAllFields { Job = key, PrimaryKey = key }, jobService.GetAsync,
                jobService.AddAsync, jobService.UpdateAsync, jobService.RemoveAsync,
                jobService.AuditAddedAsync, jobService.AuditChangedAsync, jobService.AuditDeletedAsync);
            _jcMasterService = container.Resolve<IJCMasterService>();
            _dataFiles = container.IsRegistered<IDictionary<string, bool>>() ? container.Resolve<IDictionary<string, bool>>() : new Dictionary<string, bool>();
            UsingJobRLS = container.Resolve<bool>("usingJobRLS");
            Title = "Job Setup";
        }

        /// <summary>True when jobs have row-level security.</summary>
        public bool UsingJobRLS { get; private set; }

        /// <summary>True when the user may change a job's security ID (application administrators).</summary>
        public bool UserCanChangeSecurityID
        {
            get { return CurrentUserIsApplicationAdministrator; }
        }

        /// <summary>True when the job's first alternate key is used.</summary>
        public bool UseAlternateKey1
        {
            get { return _jcMasterService.UseAlternateKey1; }
        }

        /// <summary>True when the job's second alternate key is used.</summary>
        public bool UseAlternateKey2
        {
            get { return _jcMasterService.UseAlternateKey2; }
        }

        /// <summary>True when JC posts to GL (GL is installed and its file is there).</summary>
        public bool GLInterfaceActive
        {
            get { return DataFileExists("GLM"); }
        }

        /// <summary>True when JC accounts take the GL prefix.</summary>
        public bool GLUsePrefix
        {
            get { return _jcMasterService.GLUsePrefix; }
        }

        /// <summary>How JC finds a job's GL accounts.</summary>
        public GLRetrievalMethod GLRetrievalMethod
        {
            get { return _jcMasterService.GLRetrievalMethod; }
        }

        /// <summary>True when GL checks accounts against their control account types.</summary>
        public bool GlUsingControlAccountTypes
        {
            get { return Container.Resolve<IGLService>().GLFiscalControls.Use_Control_Acct_Types; }
        }

        /// <summary>True when the company accumulates by period.</summary>
        public bool UsingPeriods
        {
            get { return _jcMasterService.DefaultPeriodSize == PeriodSizes.Monthly; }
        }

        /// <summary>The AP settings the AP and GL page reads.</summary>
        public APMSettings APMSettings
        {
            get { return new APMSettings { TaxUsage = DataFileExists("APM") ? TaxUsages.ActualTaxOnly : TaxUsages.NothingCharged }; }
        }

        /// <summary>
        /// Loads the job of the number (a number not on file starts a new job).
        /// </summary>
        public Task LoadJobByKeyAsync(string job)
        {
            return LoadRecordAsync(job);
        }

        /// <summary>True when the module's data file is there ("ARM", "GLM", "APM", "TXM", "CMM").</summary>
        public bool DataFileExists(string module)
        {
            bool exists;
            return _dataFiles.TryGetValue(module, out exists) && exists;
        }

        /// <summary>True when the application is installed.</summary>
        public Task<bool> IsApplicationInstalledAsync(string abbreviation)
        {
            return ApplicationStatusService.IsApplicationInstalledAsync(abbreviation);
        }

        /// <summary>The company's text with its terms in place of the term codes.</summary>
        public Task<string> GetCustomDescriptionAsync(string text)
        {
            return CustomDescriptionService.GetCustomDescriptionAsync(text);
        }

        /// <summary>The label of a job field the user may rename (the company's term until renamed).</summary>
        public async Task<string> GetCustomLabelAsync(string field)
        {
            string label;
            return _customLabels.TryGetValue(field, out label) ? label : await CustomDescriptionService.GetCustomDescriptionAsync(field);
        }

        /// <summary>Renames a job field's label for the session.</summary>
        public Task SetCustomLabelAsync(string field, string label)
        {
            _customLabels[field] = label;
            return Task.FromResult(0);
        }

        /// <summary>The company's security roles.</summary>
        public Task<IEnumerable<SecurityRolesList>> GetAllSecurityRolesListAsync()
        {
            return Task.Run(() => Container.Resolve<ISecuritySetup>().GetRoles()
                .Select(r => new SecurityRolesList { Guid = r.Item1, Role = r.Item2, Description = r.Item3 }));
        }

        /// <summary>The CM bank accounts AP pays from.</summary>
        public Task<IEnumerable<CMBankList>> GetCMBankListForAPAsync()
        {
            return Container.Resolve<ICMService>().GetCMBankListForAPAsync();
        }

        /// <summary>The AP approval IDs.</summary>
        public Task<IEnumerable<APApprovalList>> GetAllAPApprovalListAsync()
        {
            return Container.Resolve<IAPService>().GetSubsetAPApprovalListAsync();
        }

        /// <summary>The GL accounts.</summary>
        public Task<IList<GLAccountModel>> GetAllGLAccountListAsync()
        {
            return Task.Run(() => Container.Resolve<IGLAccountService>().GetAll());
        }

        /// <summary>The GL base accounts.</summary>
        public Task<IList<GLBaseAccountModel>> GetAllGLBaseAccountListAsync()
        {
            return Task.Run(() => Container.Resolve<IGLBaseAccountService>().GetAll());
        }

        /// <summary>The GL prefixes (prefix, title).</summary>
        public Task<IEnumerable<Tuple<string, string>>> GetAllGLFullPrefixListAsync()
        {
            return Task.Run(() => Container.Resolve<IGLPrefixService>("ABC").GetAllList().Select(p => Tuple.Create(p.Key, p.Value)));
        }

        /// <summary>The name of the GL prefix (its column title).</summary>
        public Task<string> GetGLFullPrefixDescriptionAsync()
        {
            return CustomDescriptionService.GetCustomDescriptionAsync("Prefix");
        }

        /// <summary>The TX tax groups.</summary>
        public Task<IEnumerable<TXTaxGroupList>> GetAllTXTaxGroupListAsync()
        {
            return Container.Resolve<ITXService>().GetAllTXTaxGroupListAsync();
        }

        /// <inheritdoc/>
        protected override IEnumerable<ISetupPageViewModel> CreatePages()
        {
            var pages = new List<ISetupPageViewModel>
            {
                new JCJobSetupGeneralPageViewModel(this) { Name = "General" },
                new JCJobSetupContractPageViewModel(this) { Name = "Contract" },
                new JCJobSetupAPandGLPageViewModel(this) { Name = "AP and GL" },
                new JCJobSetupBillingInfoPageViewModel(this),
            };
            if (_jcMasterService.TrackingExtrasEnabled)
            {
                pages.Add(new JCJobSetupCostTotalsExtrasPageViewModel(this));
                pages.Add(new JCJobSetupEstimateTotalsExtrasPageViewModel(this));
                pages.Add(new JCJobSetupAccumulationTotalsExtrasPageViewModel(this));
                pages.Add(new JCJobSetupAccumulationPeriodTotalsExtrasPageViewModel(this));
                pages.Add(new JCJobSetupContractTotalsExtrasPageViewModel(this));
                pages.Add(new JCJobSetupDollarsPaidExtrasPageViewModel(this));
            }
            else
            {
                pages.Add(new JCJobSetupCostTotalsPageViewModel(this));
                pages.Add(new JCJobSetupAccumulationTotalsPageViewModel(this));
                pages.Add(new JCJobSetupAccumulationPeriodTotalsPageViewModel(this));
                pages.Add(new JCJobSetupContractTotalsPageViewModel(this));
                pages.Add(new JCJobSetupDollarsPaidPageViewModel(this));
            }

            return pages;
        }

        /// <inheritdoc/>
        protected override SetupSearchViewModel CreateSearchViewModel()
        {
            return new JCJobSetupSearchViewModel(this);
        }
    }
}
