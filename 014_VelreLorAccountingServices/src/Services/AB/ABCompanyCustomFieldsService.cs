using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingServices.Helpers;
using Unity;
using VelreLor.AccountingServices.Interfaces.Service.AB;

namespace VelreLor.AccountingServices.Services.AB
{
    /// <summary>
    ///     This class is used to perform operation on CustomFields
    ///     for the selected company.
    /// </summary>
    public class ABCompanyCustomFieldsService : IABCompanyCustomFieldsService
    {
        private readonly ICustomFieldsRepository _customFieldsRepository;

        /// <summary>
        /// Throws ArgumentNullException when the container is null, before anything is resolved
        /// from it.
        /// </summary>
        public ABCompanyCustomFieldsService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // Resolves the repository registered under the name "3", formatted with the invariant
            // culture so the registration name does not vary with the thread's culture.
            _customFieldsRepository = container.Resolve<ICustomFieldsRepository>(3.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Takes the repository directly and rejects null through ValidateParameter.
        /// </summary>
        protected ABCompanyCustomFieldsService(ICustomFieldsRepository customFieldsRepository)
        {
            //validate parameters
            ValidateParameter.IsNotNull(customFieldsRepository, "customFieldsRepository");
            _customFieldsRepository = customFieldsRepository;
        }

        /// <summary>
        ///     Add CustomFields for the ABCompany.
        /// </summary>
        /// <param name="entity">CustomFields entity.</param>
        public void Add(CustomFields entity)
        {
            //Validating parameters.
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            // The entity's primary key must already hold a "UDCCTID" entry; without it the add is
            // rejected before the repository is touched.
            if (!entity.PrimaryKey.ContainsKey("UDCCTID"))
            {
                throw new ArgumentException("PrimaryKey");
            }

            //Adding New Custom Fields Entry in DB.
            _customFieldsRepository.ObjectAdd(entity);
        }

        /// <summary>
        ///     Get Custom Fields for the selected ABCompany.
        /// </summary>
        /// <returns>CustomFields entity.</returns>
        public CustomFields Get(double key)
        {
            //get Custom Fields
            Dictionary<string, object> primaryKey = new Dictionary<string, object>();
            // Get and Remove both build a one-entry key on "UDCCTID" holding the double as given,
            // so the same value addresses the same row in both.
            primaryKey.Add("UDCCTID", key);
            return _customFieldsRepository.Get(primaryKey);
        }

        /// <summary>
        ///     Remove CustomFields for the selected ABCompany.
        /// </summary>
        public void Remove(double key)
        {
            Dictionary<string, object> primaryKey = new Dictionary<string, object>();
            primaryKey.Add("UDCCTID", key);
            _customFieldsRepository.Remove(primaryKey);
        }

        /// <summary>
        ///     Update CustomFields for the selected ABCompany.
        /// </summary>
        /// <param name="entity">CustomFields entity.</param>
        public void Update(CustomFields entity)
        {
            //Update Custom Fields Entry in DB.
            _customFieldsRepository.ObjectUpdate(entity);
        }
    }
}
