/*
 * Extends MetaDataServiceBase and, when constructed, resolves a change request detail repository
 * and the master SQL metadata service from the Unity container. Both are held in read-only fields
 * for the object's lifetime.
 */
using System;
using Unity;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common.MetaData;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.AccountingServices.Interfaces.Services.Common;

namespace VelreLor.AccountingServices.Services.PJ.MetaData
{
    /// <summary>
    /// Meta data service for the Change Request Detail screen
    /// </summary>
    public partial class PJChangeRequestDetailMetaDataService : MetaDataServiceBase, IPJChangeRequestDetailMetaDataService
    {
        #region Variables & properties

        private readonly IPJChangeRequestDetailRepository _pjChangeRequestDetailRepository;
        private readonly IMasterSQLMetaDataService _masterSqlMetaDataService;
        #endregion

        #region Constructor

        /// <summary>
        /// Base construction runs first with the container. The body then rejects a null container
        /// and resolves both dependencies, so a Resolve failure for either one surfaces when this
        /// object is created.
        /// </summary>
        public PJChangeRequestDetailMetaDataService(IUnityContainer container) : base(container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container), "container cannot be null");
            }

            _pjChangeRequestDetailRepository = container.Resolve<IPJChangeRequestDetailRepository>();
            _masterSqlMetaDataService = container.Resolve<IMasterSQLMetaDataService>();
        }

        #endregion
    }
}
