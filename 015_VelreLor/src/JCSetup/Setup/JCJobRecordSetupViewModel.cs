using System;
using System.Threading.Tasks;
using Unity;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;

namespace VelreLor.JCSetup.Setup
{
    /// <summary>
    /// Base of the setup view models of a job's records (extras, cost codes, categories): the job, extra and cost
    /// code the user chose through the key lookups, which lead to the record's own key.
    /// </summary>
    [CLSCompliant(false)]
    public abstract class JCJobRecordSetupViewModel<TModel, TKey> : JCRecordSetupViewModel<TModel, TKey>
        where TModel : class
    {
        private JobListFields _jobModel = new JobListFields();
        private JCExtraList _extraModel = new JCExtraList();
        private JCCostCodeList _costCodeModel = new JCCostCodeList();

        /// <summary>
        /// Creates the view model over the session's container.
        /// </summary>
        protected JCJobRecordSetupViewModel(IUnityContainer container)
            : base(container)
        {
            var jcMasterService = container.Resolve<IJCMasterService>();
            TrackingExtrasEnabled = jcMasterService.TrackingExtrasEnabled;
            UsingCategories = jcMasterService.CategoryUsage != JCCategoryUsage.NotUsed;
            ExtrasCustomDescription = CustomDescriptionService.GetCustomDescription("[15]");
            CostCodeCustomDescription = CustomDescriptionService.GetCustomDescription("[18]");
            CategoryCustomDescription = CustomDescriptionService.GetCustomDescription("[12]");
            var fieldCodes = CustomDescriptionService as ISQLCustomDescriptionService;
            CategoryCaptitalized = fieldCodes != null && fieldCodes.GetAllCapsForField(12);
        }

        /// <summary>True when the company tracks extras.</summary>
        public bool TrackingExtrasEnabled { get; private set; }

        /// <summary>True when the company uses categories.</summary>
        public bool UsingCategories { get; private set; }

        /// <summary>The company's term for an extra.</summary>
        public string ExtrasCustomDescription { get; private set; }

        /// <summary>The company's term for a cost code.</summary>
        public string CostCodeCustomDescription { get; private set; }

        /// <summary>The company's term for a category.</summary>
        public string CategoryCustomDescription { get; private set; }

        /// <summary>True when categories are kept in capitals.</summary>
        public bool CategoryCaptitalized { get; private set; }

        /// <summary>The chosen job.</summary>
        public JobListFields JobModel
        {
            get { return _jobModel; }
        }

        /// <summary>The chosen job's number.</summary>
        public string Job
        {
            get { return _jobModel.Job; }
        }

        /// <summary>The chosen job's description.</summary>
        public string JobDescription
        {
            get { return _jobModel.Description; }
        }

        /// <summary>The chosen extra.</summary>
        public string Extra
        {
            get { return _extraModel.Extra; }
        }

        /// <summary>The chosen extra's description.</summary>
        public string ExtraDescription
        {
            get { return _extraModel.Description; }
        }

        /// <summary>The chosen cost code.</summary>
        public string CostCode
        {
            get { return _costCodeModel.CostCode; }
        }

        /// <summary>The chosen cost code's description.</summary>
        public string CostCodeDescription
        {
            get { return _costCodeModel.Description; }
        }

        /// <summary>True when a job is chosen.</summary>
        public bool JobIsLoaded
        {
            get { return !String.IsNullOrEmpty(Job); }
        }

        /// <summary>True while the job cannot be changed (a record is loaded).</summary>
        public bool JobIsReadOnly
        {
            get { return IsLoaded; }
        }

        /// <summary>True while the extra cannot be changed (a record is loaded).</summary>
        public bool ExtraIsReadOnly
        {
            get { return IsLoaded; }
        }

        /// <summary>True while the cost code cannot be changed (a record is loaded).</summary>
        public bool CostCodeIsReadOnly
        {
            get { return IsLoaded; }
        }

        /// <summary>True while the category cannot be changed (a record is loaded).</summary>
        public bool CategoryIsReadOnly
        {
            get { return IsLoaded; }
        }

        /// <summary>
        /// Looks up the job the user entered (closed jobs, row-level security and quick add apply) and chooses it.
        /// </summary>
        public async Task InternalFindJobByKey(string job)
        {
            JobListFields found = await F4SharedSearch.InternalFindJobByKey(job);
            if (found != null)
            {
                found.Job = found.Job ?? found.PrimaryKey;
                _jobModel = found;
                _extraModel = new JCExtraList();
                _costCodeModel = new JCCostCodeList();
                RaiseKeyChanges();
            }
        }

        /// <summary>
        /// Looks up the extra the user entered on the chosen job and chooses it.
        /// </summary>
        public async Task InternalFindExtraByKey(JCJobExtraKey key)
        {
            JCExtraList found = await F4SharedSearch.InternalFindExtraByKey(key, ExtrasCustomDescription);
            if (found != null)
            {
                found.Extra = found.Extra ?? (found.PrimaryKey == null ? null : found.PrimaryKey.Extra);
                _extraModel = found;
                _costCodeModel = new JCCostCodeList();
                RaiseKeyChanges();
            }
        }

        /// <summary>
        /// Looks up the cost code the user entered on the chosen job and extra and chooses it.
        /// </summary>
        public async Task InternalFindCostCodeByKey(JCJobCostCodeKey key)
        {
            JCCostCodeList found = await F4SharedSearch.InternalFindCostCodeByKey(key);
            if (found != null)
            {
                found.CostCode = found.CostCode ?? (found.PrimaryKey == null ? null : found.PrimaryKey.CostCode);
                _costCodeModel = found;
                RaiseKeyChanges();
            }
        }

        /// <summary>The company's text with its terms in place of the term codes.</summary>
        public Task<string> GetCustomDescriptionAsync(string text)
        {
            return CustomDescriptionService.GetCustomDescriptionAsync(text);
        }

        private void RaiseKeyChanges()
        {
            RaisePropertyChanged("Job");
            RaisePropertyChanged("JobDescription");
            RaisePropertyChanged("JobIsLoaded");
            RaisePropertyChanged("Extra");
            RaisePropertyChanged("ExtraDescription");
            RaisePropertyChanged("CostCode");
            RaisePropertyChanged("CostCodeDescription");
        }
    }
}
