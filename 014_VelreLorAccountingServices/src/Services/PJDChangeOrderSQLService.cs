using System;
using System.Linq;
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Helpers;

namespace VelreLor.AccountingServices.Services
{
    #region using
    using BSO = VelreLor.AccountingCore.BusinessEntity;
    #endregion

    /// <summary>
    /// Prime Job change order Service class
    /// </summary>
    public class PJDChangeOrderSQLService : IPJDChangeOrderSQLService
    {
        #region Fields
        /// <summary>
        /// The only dependency; this service has no validator, so Search checks for null itself.
        /// </summary>
        private readonly IPJDChangeOrderSQLRepository _repository;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PJDChangeOrderSQLService" /> class.
        /// </summary>
        /// <param name="container">Provides access to underlying methods from other layers</param>
        public PJDChangeOrderSQLService(IUnityContainer container)
        {
            this._repository = container.Resolve<IPJDChangeOrderSQLRepository>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PJDChangeOrderSQLService" /> class with the given repository.
        /// </summary>
        /// <param name="pjdChangeOrderRepository">Provides access to underlying methods from other layers</param>
        protected PJDChangeOrderSQLService(IPJDChangeOrderSQLRepository pjdChangeOrderRepository)
        {
            // Rejects a null repository when constructed directly, so Search never runs against a
            // missing repository.
            ValidateParameter.IsNotNull(pjdChangeOrderRepository, "pjdChangeOrderRepository");
            this._repository = pjdChangeOrderRepository;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Search the PJD Change Order from database by search criteria
        /// </summary>
        /// <param name="dto">Search Criteria (PJDChangeOrderListSearchDTO).</param>
        /// <returns>Search results (PJDChangeOrderListReturnDTO).</returns>
        public PJDChangeOrderListReturnDTO Search(PJDChangeOrderListSearchDTO dto)
        {
            // Null is the only check applied; any other criteria go straight to the repository.
            if (dto == null)
            {
                // The validation message is passed as the ArgumentNullException's parameter name.
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            return this._repository.Search(dto);
        }
        #endregion
    }
}
