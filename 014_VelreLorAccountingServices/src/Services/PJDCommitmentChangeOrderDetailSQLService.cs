using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;

namespace VelreLor.AccountingServices.Services
{
    #region using
    #endregion

    /// <summary>
    /// Prime Job Commitment Change Order Detail Service
    /// </summary>
    public class PJDCommitmentChangeOrderDetailSQLService : IPJDCommitmentChangeOrderDetailSQLService
    {
        #region Fields
        /// <summary>
        /// Search is always run through the validator before the repository is called.
        /// </summary>
        private readonly IPJDCommitmentChangeOrderDetailSQLRepository _repository;
        private readonly IPJDCommitmentChangeOrderDetailSQLServiceValidator _validator;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PJDCommitmentChangeOrderDetailSQLService" /> class.
        /// </summary>
        /// <param name="container">Provides access to underlying methods from other layers</param>
        public PJDCommitmentChangeOrderDetailSQLService(IUnityContainer container)
        {
            // The validator is resolved before the repository; a failure to resolve either one
            // stops construction.
            this._validator = container.Resolve<IPJDCommitmentChangeOrderDetailSQLServiceValidator>();
            this._repository = container.Resolve<IPJDCommitmentChangeOrderDetailSQLRepository>();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Search the Commitment change order detail from database by search criteria
        /// </summary>
        /// <param name="dto">Search Criteria (PJDCommitmentChangeOrderDetailListSearchDTO).</param>
        /// <returns>Search results (PJDCommitmentChangeOrderDetailListReturnDTO).</returns>
        public PJDCommitmentChangeOrderDetailListReturnDTO Search(PJDCommitmentChangeOrderDetailListSearchDTO dto)
        {
            // The validator is called but its result is not used, so rejection must come from the
            // validator throwing.
            this._validator.ValidateSearch(dto);
            return this._repository.Search(dto);
        }
        #endregion
    }
}
