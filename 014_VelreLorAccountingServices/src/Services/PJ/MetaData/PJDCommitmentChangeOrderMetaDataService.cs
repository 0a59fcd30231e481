/*
 * Commitment change order metadata service on MetaDataServiceBase with two constructors. The
 * public one resolves the repository from a Unity container. The protected one takes the
 * repository and a custom description service directly for derived classes. Either way, the
 * repository field is set once and stays read-only.
 */
using System;
using Unity;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;
using VelreLor.AccountingServices.Services.Common.MetaData;

namespace VelreLor.AccountingServices.Services.PJ.MetaData
{
    public class PJDCommitmentChangeOrderMetaDataService : MetaDataServiceBase, IPJDCommitmentChangeOrderMetaDataService
    {
        #region Variables & properties

        private readonly VelreLor.AccountingCore.Interfaces.IPJDCommitmentChangeOrderRepository _pjDCommitmentChangeOrderRepository;

        #endregion

        #region Constructor

        /// <summary>
        /// The container reaches the base constructor before the body's null check, which throws
        /// ArgumentNullException with its own message.
        /// </summary>
        public PJDCommitmentChangeOrderMetaDataService(IUnityContainer container) : base(container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container), "container cannot be null");
            }

            _pjDCommitmentChangeOrderRepository = container.Resolve<VelreLor.AccountingCore.Interfaces.IPJDCommitmentChangeOrderRepository>();
        }

        /// <summary>
        /// Only the repository is validated here. The custom description service passes to the base
        /// constructor without a check in this class.
        /// </summary>
        protected PJDCommitmentChangeOrderMetaDataService(VelreLor.AccountingCore.Interfaces.IPJDCommitmentChangeOrderRepository pjDCommitmentChangeOrderRepository, VelreLor.AccountingCore.Interfaces.ServiceInterfaces.ISQLCustomDescriptionService customDescriptionService) : base(customDescriptionService)
        {
            ValidateParameter.IsNotNull(pjDCommitmentChangeOrderRepository,nameof(pjDCommitmentChangeOrderRepository));
            
            _pjDCommitmentChangeOrderRepository = pjDCommitmentChangeOrderRepository;
        }

        #endregion
    }
}
