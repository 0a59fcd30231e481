/*
 * Metadata service on MetaDataServiceBase that resolves its change request total repository from
 * the Unity container once, at construction, and keeps it in a read-only field.
 */
using System;
using Unity;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common.MetaData;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;
using VelreLor.AccountingServices.Services.Common.MetaData;

namespace VelreLor.AccountingServices.Services.PJ.MetaData
{
    public class PJChangeRequestTotalMetaDataService : MetaDataServiceBase, IPJChangeRequestTotalMetaDataService
    {
        #region Variables & properties

        private readonly IPJChangeRequestTotalRepository _pjChangeRequestTotalRepository;

        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor gets the container first. The body then throws
        /// ArgumentNullException for null before resolving the repository.
        /// </summary>
        public PJChangeRequestTotalMetaDataService(IUnityContainer container) : base(container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container), "container cannot be null");
            }

            _pjChangeRequestTotalRepository = container.Resolve<IPJChangeRequestTotalRepository>();
        }

        #endregion
    }
}
