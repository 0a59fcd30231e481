namespace VelreLor.AccountingServices.Services.CN
{
    using System;
    using System.Collections.Generic;
    using Unity;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.Helpers;
    using VelreLor.AccountingServices.Interfaces.Service.CN;

    /// <summary>
    /// C/N Contract Description Service implementation.
    /// </summary>
    public class CNContractDescriptionService : ICNContractDescriptionService
    {
        #region Fields

        /// <summary>
        /// Repository instance for C/N Contract Description retrieval.
        /// </summary>
        private readonly ICNContractDescriptionRepository _cnContractDescriptionRepository;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CNContractDescriptionService"/> class.
        /// </summary>
        /// <param name="container">The Unity container to resolve our repositories. Cannot be null.</param>
        public CNContractDescriptionService(IUnityContainer container)
        {
            // A null container fails at construction, before any repository is resolved.
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // The repository is resolved once and kept for the life of the service.
            this._cnContractDescriptionRepository = container.Resolve<ICNContractDescriptionRepository>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CNContractDescriptionService"/> class.
        /// </summary>
        /// <param name="cnContractDescriptionRepository">The C/N Contract Description Repository.</param>
        protected CNContractDescriptionService(ICNContractDescriptionRepository cnContractDescriptionRepository)
        {
            // This constructor lets a derived class or a test supply the repository directly,
            // without a container.
            ValidateParameter.IsNotNull(cnContractDescriptionRepository, "cnContractDescriptionRepository");
            this._cnContractDescriptionRepository = cnContractDescriptionRepository;
        }
        #endregion

        /// <summary>
        /// Retrieve the C/N Contract Description for the specified Contract Number.
        /// </summary>
        /// <param name="contract">The Contract Number</param>
        /// <returns>
        /// The Contract's Description
        /// </returns>
        public string GetContractDescriptionByContract(string contract)
        {
            // The contract number is passed to the repository as the key unchanged; no trimming or
            // case change is done here.
            var contractDescription = this._cnContractDescriptionRepository.Get(contract);

            // A missing contract gives an empty string rather than null, so callers cannot tell
            // "no record" from "blank description".
            if (contractDescription != null)
            {
                return contractDescription.Description;
            }
            else
            {
                // Callers that need to know whether a record exists should use Get, which returns
                // the repository result as is.
                return string.Empty;
            }    
        }

        /// <summary>
        /// Stores a C/N Contact Description.
        /// </summary>
        /// <param name="entity">The C/N Contract Description.</param>
        public void Add(CNContractDescription entity)
        {
            // The CRUD members pass straight through to the repository with no validation of their
            // own.
            _cnContractDescriptionRepository.Add(entity);
        }

        /// <summary>
        /// Gets a C/N Contact Description.
        /// </summary>
        /// <param name="key">The Primary Key.</param>
        /// <returns>The C/N Contact Description.</returns>
        public CNContractDescription Get(string key)
        {
            return this._cnContractDescriptionRepository.Get(key);
        }

        /// <summary>
        /// Removes the C/N Contact Description.
        /// </summary>
        /// <param name="key">The Primary Key.</param>
        public void Remove(string key)
        {
            _cnContractDescriptionRepository.Remove(key);
        }

        /// <summary>
        /// Updates the C/N Contact Description.
        /// </summary>
        /// <param name="entity">The C/N Contact Description.</param>
        public void Update(CNContractDescription entity)
        {
            _cnContractDescriptionRepository.Update(entity);
        }
    }
}
