using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// JCM Commitment List View service
    /// </summary>
    public interface IJCMCommitmentListViewSQLService
    {
        /// <summary>
        /// Gets subset of JCM Commitment List View properties for Advanced Search
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>(JCMCommitmentListReturnDTO)</returns>
        JCMCommitmentListReturnDTO AdvancedSearch(JCMCommitmentAdvancedSearchDTO dto);

        /// <summary>
        /// Gets a list of commitment keys based on job and vendor
        /// </summary>
        /// <param name="job"></param>
        /// <param name="vendor"></param>
        /// <returns>(List)</returns>
        List<KeyValuePairDTO> GetByJob(string job, string vendor);

        /// <summary>
        /// Gets subset of JCM Commitment Item List View properties for Advanced Search
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>(JCMCommitmentItemListReturnDTO)</returns>
        JCMCommitmentItemListReturnDTO CommitmentItemSearch(JCMCommitmentItemSearchDTO dto);
    }
}
