/*
 * Change order metadata service built on MetaDataServiceBase with two ways to construct it. The
 * public constructor takes a Unity container that supplies the change order repository. The
 * protected one, for derived classes, takes a repository and a custom description service
 * directly.
 */
using Unity;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;
using VelreLor.AccountingServices.Services.Common.MetaData;

namespace VelreLor.AccountingServices.Services.PJ.MetaData
{
    public class PJDChangeOrderMetaDataService : MetaDataServiceBase, IPJDChangeOrderMetaDataService
    {
        #region Variables & properties

        private readonly VelreLor.AccountingCore.Interfaces.IPJChangeOrderRepository _pjDChangeOrderRepository;

        #endregion

        #region Constructor

        /// <summary>
        /// Checks the container with ValidateParameter before resolving the repository from it. The
        /// base constructor has already received the container by then.
        /// </summary>
        public PJDChangeOrderMetaDataService(IUnityContainer container) : base(container)
        {
            ValidateParameter.IsNotNull(container, nameof(container));
           _pjDChangeOrderRepository = container.Resolve<VelreLor.AccountingCore.Interfaces.IPJChangeOrderRepository>();
        }

        /// <summary>
        /// The custom description service goes straight to the base constructor. Only the
        /// repository is checked in this body.
        /// </summary>
        protected PJDChangeOrderMetaDataService(VelreLor.AccountingCore.Interfaces.IPJChangeOrderRepository pjDChangeOrderRepository, VelreLor.AccountingCore.Interfaces.ServiceInterfaces.ISQLCustomDescriptionService customDescriptionService) : base(customDescriptionService)
        {
            ValidateParameter.IsNotNull(pjDChangeOrderRepository, nameof(pjDChangeOrderRepository));

            _pjDChangeOrderRepository = pjDChangeOrderRepository;
        }
        
        #endregion
    }
}
