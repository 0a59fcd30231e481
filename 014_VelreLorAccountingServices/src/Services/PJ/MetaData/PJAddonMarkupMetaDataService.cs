/*
 * Builds on MetaDataServiceBase and pulls its add-on repository from the Unity container when
 * constructed.
 */
using System;
using Unity;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common.MetaData;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;
using VelreLor.AccountingServices.Services.Common.MetaData;

namespace VelreLor.AccountingServices.Services.PJ.MetaData
{
    /// <summary>
    /// Meta data service for the Add-on Markup screen
    /// </summary>
    public class PJAddonMarkupMetaDataService : MetaDataServiceBase, IPJAddonMarkupMetaDataService
    {
        #region Variables & properties

        private readonly IPJDAddOnRepository _pjdAddOnRepository;

        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor receives the container before the body's null check runs. The body
        /// then throws ArgumentNullException for a null container before any Resolve call.
        /// </summary>
        public PJAddonMarkupMetaDataService(IUnityContainer container) : base(container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container), "container cannot be null");
            }

            _pjdAddOnRepository = container.Resolve<IPJDAddOnRepository>();
        }


        #endregion
    }
}
