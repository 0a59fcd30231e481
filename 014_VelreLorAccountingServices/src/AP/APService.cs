/*
 * Exposes the AP approval list asynchronously. The constructor resolves an
 * IAPApprovalListRepository from a Unity container once. Each call to GetSubsetAPApprovalListAsync
 * then runs that repository's synchronous GetAllAPApprovalList on a thread-pool task.
 */
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.AP;
using VelreLor.AccountingServices.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.AP
{
    /// <summary>
    /// Manages AP Application
    /// </summary>
    public class APService : IAPService
    {
        #region Private Variable Declarations
        private IAPApprovalListRepository _apApprovalListRepository;
        #endregion Private Variable Declarations

        #region Constructor

        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        public APService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            // Resolved once here and reused by every later call; the container itself is not kept.
            this._apApprovalListRepository = container.Resolve<IAPApprovalListRepository>();
        }
        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Gets the APApprovalList from the database
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<APApprovalList>> GetSubsetAPApprovalListAsync()
        {
            // Task.Run moves the synchronous repository read off the caller's thread. The
            // repository's result is returned as is, with no subsetting done here.
            return await Task.Run(() =>
            {
                return this._apApprovalListRepository.GetAllAPApprovalList();
            });
        }
        #endregion Public Methods
    }
}
