using System.Collections.Generic;
using Unity;
using SVAccounting = VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Validator;

namespace VelreLor.AccountingServices.Services
{
    #region using
    #endregion

    /// <summary>
    /// Thin service over the commitment list repository; every search is passed through the
    /// validator before the repository is queried.
    /// </summary>
    public class JCMCommitmentListViewSQLService : IJCMCommitmentListViewSQLService
    {
        #region Fields
        private readonly IJCMCommitmentListViewSQLRepository _repository;
        private readonly IJCMCommitmentListViewSQLServiceValidator _validator;
        #endregion

        #region Constructor
        /// <summary>
        /// Both dependencies are taken from the container once here, so each instance keeps the
        /// same repository and validator for its lifetime.
        /// </summary>
        public JCMCommitmentListViewSQLService(IUnityContainer container)
        {
            this._repository = container.Resolve<IJCMCommitmentListViewSQLRepository>();
            this._validator = container.Resolve<IJCMCommitmentListViewSQLServiceValidator>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the search results.
        /// Validates the criteria before issuing the search.
        /// </summary>
        /// <param name="dto">Search criteria.</param>
        /// <returns>List of JCMCommitmentListItemDTO.</returns>
        public JCMCommitmentListReturnDTO AdvancedSearch(JCMCommitmentAdvancedSearchDTO dto)
        {
            this._validator.ValidateAdvancedSearch(dto);
            return this._repository.AdvancedSearch(dto);
        }

        /// <summary>
        /// Returns the search results.
        /// Validates the criteria before issuing the search.
        /// </summary>
        /// <param name="dto">Search criteria.</param>
        /// <returns>List of CommitmentItemSearchResultDTO.</returns>
        public JCMCommitmentItemListReturnDTO CommitmentItemSearch(JCMCommitmentItemSearchDTO dto)
        {
            this._validator.ValidateCommitmentItemSearch(dto);
            return this._repository.CommitmentItemSearch(dto);
        }

        /// <summary>
        /// Returns the list
        /// Validates the criteria before issuing the search.
        /// </summary>
        /// <param name="job">Selected Job.</param>
        /// <param name="vendor">Selected Vendor.</param>
        /// <returns>Key Value Pairs of Commitment number and description.</returns>
        public List<KeyValuePairDTO> GetByJob(string job, string vendor)
        {
            // A null or empty job returns an empty list without validating or querying, so callers
            // never get an exception for a missing job.
            if (string.IsNullOrEmpty(job))
            {
                return new List<KeyValuePairDTO>();
            }

            // Take is int.MaxValue so the whole set for the job comes back as one page; sorting by
            // commitment gives the dropdown a stable ascending order.
            var criteria = new JCMCommitmentAdvancedSearchDTO()
            {
                Job = job,
                SearchColumns = new List<string>(),
                Take = int.MaxValue,
                SortField = "Commitment",
                SortDirection = SortDirection.ASC,
                Vendor = vendor
            };

            // The built criteria still go through the validator, so the same rules apply here as
            // in AdvancedSearch.
            this._validator.ValidateAdvancedSearch(criteria);

            JCMCommitmentListReturnDTO data = this._repository.AdvancedSearch(criteria);
            List<KeyValuePairDTO> returnList = new List<KeyValuePairDTO>();

            // A null result from the repository yields an empty list rather than a null.
            if (data != null)
            {
                foreach (var item in data.Items)
                {
                    // The key is the commitment number and the text is number, a space, then
                    // description; for example "C100 Framing".
                    returnList.Add(new KeyValuePairDTO(item.Commitment, item.Commitment + " " + item.Description));
                }
            }

            return returnList;
        }
        #endregion
    }
}
