using Unity;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.SetupInfrastructure.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Common
{
    /// <summary>
    /// Check is user permission for application
    /// </summary>
    public class ApplicationStatusService : IApplicationStatusService
    {
        #region Constructor
        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        public ApplicationStatusService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            this._taskSecurityService = container.Resolve<ITaskSecurityService>();
            this._installedApplicationsService = container.Resolve<IInstalledApplicationsService>();
            // Any failure to resolve the abbreviation map is ignored so construction still
            // succeeds. In that case _dictFiles is left unset.
            try
            {
                var dictAbbr2IsAvailable = container.Resolve<IDictionary<string, bool>>();
                this._dictFiles = dictAbbr2IsAvailable;
            }
            catch { }
            // This must run after _taskSecurityService is assigned, because Initialize calls it.
            Initialize();
        }

        /// <summary>
        /// This takes the dependencies directly instead of resolving them from a container. All
        /// three must be non-null, unlike the container path, where the map may stay unset.
        /// </summary>
        protected ApplicationStatusService(
            VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces.ITaskSecurityService taskSecurityService,
            VelreLor.SetupInfrastructure.Services.IInstalledApplicationsService installedApplicationsService,
            IDictionary<string, bool> dictFiles
            )
        {
            Helpers.ValidateParameter.IsNotNull(taskSecurityService, nameof(taskSecurityService));
            Helpers.ValidateParameter.IsNotNull(installedApplicationsService, nameof(installedApplicationsService));
            Helpers.ValidateParameter.IsNotNull(dictFiles, nameof(dictFiles));

            this._taskSecurityService = taskSecurityService;
            this._installedApplicationsService = installedApplicationsService;
            this._dictFiles = dictFiles;
            Initialize();
        }

        #endregion Constructor

        #region IApplicationStatusService implementation

        /// <summary>
        /// Get value indicating is file installed
        /// </summary>
        /// <param name="abbr"></param>
        /// <returns></returns>
        public bool IsApplicationFileAvailable(string abbr)
        {
            // Keys are matched ignoring case under the current culture. If no key matches, the
            // default pair's Value is false, so unknown abbreviations report unavailable. If keys
            // differ only by case, the first one enumerated wins.
            return _dictFiles.FirstOrDefault(d => string.Equals(d.Key, abbr, StringComparison.CurrentCultureIgnoreCase)).Value;
        }

        /// <summary>
        /// Get value indicating is user assign permission
        /// </summary>
        /// <returns></returns>
        public bool CurrentUserIsApplicationAdministrator()
        {
            // This value is fixed at construction. Later changes in the security service are not
            // reflected.
            return this.userIsApplicationAdministrator;
        }

        /// <summary>
        /// Get value indicating is application installed
        /// </summary>
        /// <param name="abbr"></param>
        /// <returns></returns>
        public async Task<bool> IsApplicationInstalledAsync(string abbr)
        {
            return await this._installedApplicationsService.IsApplicationInstalledAsync(abbr);
        }

        /// <summary>
        /// Gets a value indicating is applications1 has interface to applications2
        /// </summary>
        /// <param name="abbr1"></param>
        /// <param name="abbr2"></param>
        /// <returns></returns>
        public async Task<bool> IsInterfaceActiveAsync(string abbr1, string abbr2)
        {
            return await this._installedApplicationsService.IsInterfaceActiveAsync(abbr1, abbr2);
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Runs once per instance, from either constructor.
        /// </summary>
        private void Initialize()
        {
            // If the user identifier is empty then the security service is not online, but do not want to prevent users from launching
            // the apps so make the default current user an admin.
            this.userIsApplicationAdministrator = string.IsNullOrEmpty(this._taskSecurityService.CurrentUserIdentifier()) ||
                this._taskSecurityService.CurrentUserIsApplicationAdministrator();
        }

        #endregion

        #region Private Variable Declaration

        private ITaskSecurityService _taskSecurityService;
        private IInstalledApplicationsService _installedApplicationsService;
        private bool userIsApplicationAdministrator;
        private IDictionary<string, bool> _dictFiles;
        #endregion
    }

}
