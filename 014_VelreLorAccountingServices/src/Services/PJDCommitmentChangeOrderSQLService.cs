using Unity; using Unity.Resolution;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;

namespace VelreLor.AccountingServices.Services
{
    #region using
    #endregion
    /// <summary>
    /// Commitment change order search; the repository result is converted to a return DTO before it
    /// leaves the service.
    /// </summary>
    public class PJDCommitmentChangeOrderSQLService : IPJDCommitmentChangeOrderSQLService
    {
        #region Fields
        private readonly IPJDCommitmentChangeOrderSQLRepository _repository;
        private readonly IPJDCommitmentChangeOrderSQLServiceValidator _validator;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PJDCommitmentChangeOrderSQLService" /> class.
        /// </summary>
        /// <param name="container">Provides access to underlying methods from other layers</param>
        public PJDCommitmentChangeOrderSQLService(IUnityContainer container)
        {
            // An empty override array resolves with the container's default registration, the same
            // as calling Resolve with no overrides.
            this._validator = container.Resolve<IPJDCommitmentChangeOrderSQLServiceValidator>(new ResolverOverride[0]);
            this._repository = container.Resolve<IPJDCommitmentChangeOrderSQLRepository>(new ResolverOverride[0]);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Search the commitment change order from database by search criteria
        /// </summary>
        /// <param name="dto">Search Criteria (PJDCommitmentChangeOrderListSearchDTO).</param>
        /// <returns>Search results (PJDCommitmentChangeOrderListReturnDTO).</returns>
        public PJDCommitmentChangeOrderListReturnDTO Search(PJDCommitmentChangeOrderListSearchDTO dto)
        {
            this._validator.ValidateSearch(dto);
            // ToDTO converts the repository's result into the return DTO that the interface
            // promises.
            return this._repository.Search(dto).ToDTO();
        }
        #endregion
    }
}
