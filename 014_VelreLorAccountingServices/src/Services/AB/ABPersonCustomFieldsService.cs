using System;
using System.Collections.Generic;
using System.Globalization;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingService.Logs;
using VelreLor.AccountingServices.Exceptions;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.AB;
using VelreLor.Accounting.Validation;
using VelreLor.SetupInfrastructure;

namespace VelreLor.AccountingServices.Services.AB
{
    /// <summary>
    /// Service for ABPersonCustomFields  db table from 'Contact person tracking'(CHAB06005).
    /// </summary>
    public class ABPersonCustomFieldsService : IABPersonCustomFieldsService
    {
        /// <summary>
        /// Resolved by the registration name "7" in the container, so this repository must be
        /// registered under that name.
        /// </summary>
        private readonly ICustomFieldsRepository _customFieldsRepository;

        /// <summary>
        ///  Initializes a new instance of the ABPersonCustomFieldsService class.
        /// </summary>
        /// <param name="container">The unity container to resolve dependencies.</param>
        public ABPersonCustomFieldsService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            // The name is built with the invariant culture so the key string does not vary with
            // the thread's regional settings.
            _customFieldsRepository = container.Resolve<ICustomFieldsRepository>(7.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Initializes a new instance of the ABPersonCustomFieldsService
        /// class.
        /// </summary>
        /// <param name="customFieldsRepository">An instance of ICustomFieldsRepository.</param>
        protected ABPersonCustomFieldsService(ICustomFieldsRepository customFieldsRepository)
        {
            // Fails at construction time so a missing repository is not found only on first use.
            ValidateParameter.IsNotNull(customFieldsRepository, "customFieldsRepository");
            _customFieldsRepository = customFieldsRepository;
        }

        /// <summary>
        /// Adds an ABPersonCustomContactPersonTracking to the repository.
        /// </summary>
        /// <param name="entity">The ABPersonCustomContactPersonTracking entity to add.</param>
        public void Add(CustomFields entity)
        {
        // The entity is passed through unchanged; any validation is left to the repository.
        _customFieldsRepository.ObjectAdd(entity);
        }

        /// <summary>
        /// Retrieve a ABPersonCustomContactPersonTracking entity.
        /// </summary>
        /// <param name="key">The UDPCTID of the CustomField to return</param>
        public CustomFields Get(double key)
        {
            var dictionary = new Dictionary<string, object>();
            // The key column is UDPCTID; the double is boxed into the dictionary as the key's
            // value.
            dictionary.Add("UDPCTID",key);
            return _customFieldsRepository.Get(dictionary);
        }

        /// <summary>
        /// Delete from ABPersonCustomContactPersonTracking including cascade 
        /// </summary>
        /// <param name="key">The UDPCTID of the Customfield to delete.</param>
        public void Remove(double key)
        {
            var dictionary = new Dictionary<string, object>();
            dictionary.Add("UDPCTID",key);

            // The summary says delete cascades; that behaviour lies with the repository, not this
            // method.
            _customFieldsRepository.Remove(dictionary);
        }

        /// <summary>
        /// Updates a ABPersonCustomContactPersonTracking.
        /// </summary>
        /// <param name="entity">The ABPersonCustomContactPersonTracking entity to update.</param>
        public void Update(CustomFields entity)
        {
        _customFieldsRepository.ObjectUpdate(entity);
        }
 
    }
}
