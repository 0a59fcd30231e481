/*
 * Gives asynchronous access to the AR customer list and synchronous access to the settings read
 * from MASTER.ARM. The constructor asks the Pervasive connection for the file number of
 * MASTER.ARM. A nonzero number resolves the customer-list and settings repositories and loads the
 * settings once. Zero leaves the customer repository null and uses a default ARMSettings. The
 * ARMSettings property and GetSubsetARCustomerListAsync both depend on that one-time choice, and
 * the file's presence is not rechecked later.
 */
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.AR;
using VelreLor.AccountingServices.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.AR
{
    /// <summary>
    /// Manages AR Application
    /// </summary>
    public class ARService : IARService
    {
        #region Private Variable Declarations

        private IARCustomerListRepository _arCustomerListRepository;
        private ARMSettings _armSettings;

        #endregion Private Variable Declarations

        #region Constructor

        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        public ARService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // ARM File Existence Check - Only if file exists continue to resolve
            var dbConnection = container.Resolve<IPervasiveConnect>();
            int fileNum = dbConnection.GetFileNum("MASTER.ARM", iTransID: 0);
            // A file number of 0 is taken to mean MASTER.ARM is absent, so neither repository is
            // resolved.
            if (fileNum != 0)
            {
                var armSettingsRepository = container.Resolve<IARMSettingsRepository>();

                this._arCustomerListRepository = container.Resolve<IARCustomerListRepository>();
                this._armSettings = armSettingsRepository.GetSettings();
            }
            else
            {
                // Keeps ARMSettings non-null even when MASTER.ARM is missing, so callers of the
                // property need no null check.
                this._armSettings = new ARMSettings();
            }
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Gets the ARMSettings object containing the properies from the MASTER.ARM table
        /// </summary>
        public ARMSettings ARMSettings
        {
            get
            {
                return this._armSettings;
            }
        }


        /// <summary>
        /// Gets the ARCustomerList from the database
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<ARCustomerList>> GetSubsetARCustomerListAsync()
        {
            // The repository is null only when MASTER.ARM was absent at construction. In that case
            // an empty sequence is returned and the repository is never touched.
            if (this._arCustomerListRepository == null)
            {
                return Enumerable.Empty<ARCustomerList>();
            }
            return await Task.Run(() =>
            {
                return this._arCustomerListRepository.GetAllARCustomerList();
            });
        }

        #endregion Public Methods
    }
}
