/*
 * Extends MetaDataServiceBase and, at construction, resolves a change request repository and the
 * master SQL metadata service from the Unity container. Both are kept in read-only fields.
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
    /// Meta data service for the Change Request screen
    /// </summary>
    public partial class PJChangeRequestMetaDataService : MetaDataServiceBase, IPJChangeRequestMetaDataService
    {
        #region Variables & properties

        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IMasterSQLMetaDataService _masterSqlMetaDataService;
        #endregion

        #region Constructor

        /// <summary>
        /// The container reaches the base constructor before this null check runs. Both Resolve
        /// calls happen here, so a missing registration for either one fails at construction.
        /// </summary>
        public PJChangeRequestMetaDataService(IUnityContainer container) : base(container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container), "container cannot be null");
            }

            _pjChangeRequestRepository = container.Resolve<IPJChangeRequestRepository>();
            _masterSqlMetaDataService = container.Resolve<IMasterSQLMetaDataService>();
        }

        #endregion
    }
}
