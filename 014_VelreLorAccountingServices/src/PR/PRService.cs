namespace VelreLor.AccountingServices.PR
{
    #region "Directives"

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Unity;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.Helpers;
    using VelreLor.AccountingServices.Interfaces.Service.PR;

    #endregion
    /// <summary>
    /// Core PR Repository implementation class
    /// </summary>
    public class PRService : IPRService
    {
        #region "Global Declarations"
        /// <summary>
        /// Tax State List repository 
        /// </summary>
        private IPRXStateTaxGroupRepository _prTaxStateListRepository;

        /// <summary>
        /// Workers Comp Group List repository
        /// </summary>
        private IPRSCostCodeWCRepository _prWorkersCompGroupListRepository;

        /// <summary>
        /// Local Tax Group List repository
        /// </summary>
        private IPRXLocalTaxGroupRepository _prLocalTaxGroupRepository;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Initializes a new instance of the <see cref="PRService"/> class.
        /// </summary>
        /// <param name="container">
        /// Unity container reference.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Throws if <paramref name="container">container</paramref> parameter is null.
        /// </exception>
        public PRService(IUnityContainer container)
        {
            // The container is required because all three repositories are resolved from it here.
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            // Resolution happens once, in the constructor, so every call on this instance uses the
            // same repository objects.
            _prLocalTaxGroupRepository = container.Resolve<IPRXLocalTaxGroupRepository>();
           _prTaxStateListRepository = container.Resolve<IPRXStateTaxGroupRepository>();
            _prWorkersCompGroupListRepository = container.Resolve<IPRSCostCodeWCRepository>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRService"/> class.
        /// </summary>
        /// <param name="prLocalTaxGroupListRepository">
        /// </param>
        /// <param name="prTaxStateListRepository">
        /// </param>
        /// <param name="prWorkersCompGroupListRepository">
        /// </param>
        protected PRService(IPRXLocalTaxGroupRepository prLocalTaxGroupListRepository,IPRXStateTaxGroupRepository prTaxStateListRepository, IPRSCostCodeWCRepository prWorkersCompGroupListRepository)
        {
            // Each repository is checked before any field is assigned, so a failed check leaves no
            // instance with partly set fields.
            ValidateParameter.IsNotNull(prLocalTaxGroupListRepository, "prLocalTaxGroupListRepository");

            ValidateParameter.IsNotNull(prTaxStateListRepository, "prTaxStateListRepository");
            
            ValidateParameter.IsNotNull(prWorkersCompGroupListRepository, "prWorkersCompGroupListRepository");
            _prLocalTaxGroupRepository = prLocalTaxGroupListRepository;
            _prTaxStateListRepository = prTaxStateListRepository;
            _prWorkersCompGroupListRepository = prWorkersCompGroupListRepository;
        }

        #endregion

        #region IService 

        /// <summary>
        /// Get state Tax list
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<PRXStateTaxGroup>> GetAllPRTaxStateListAsync()
        {
            // The repository call runs on a thread-pool thread so the caller is not blocked. The
            // result is returned exactly as the repository supplies it.
            return await Task.Run(() => _prTaxStateListRepository.GetAll());
        }

        /// <summary>
        /// Get Workers Comp Group List
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<PRSCostCodeWC>> GetAllPRWorkersCompGroupListAsync()
        {
            // Rows whose Group differs only by letter case collapse into one entry, keeping the
            // first row of each group and upper-casing its Group. For example, rows "abc" and
            // "ABC" yield a single row with Group "ABC". The selected entity itself is modified,
            // so any caller holding it sees the change.
            return await Task.Run(() => _prWorkersCompGroupListRepository.GetAll().GroupBy(f => f.Group, StringComparer.InvariantCultureIgnoreCase)
            .Select(d => { var first = d.First(); first.Group = first.Group.ToUpperInvariant(); return first; }));
        }

        /// <summary>
        /// Get Local Tax Group list
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<PRXLocalTaxGroup>> GetAllPRLocalTaxGroupListAsync()
        {
            // Runs the synchronous repository read on a thread-pool thread. No grouping or
            // normalisation is applied, unlike the workers' comp list.
            return await Task.Run(() => _prLocalTaxGroupRepository.GetAll());
        }

        #endregion
    }
}
