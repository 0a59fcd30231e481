using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Searches the commitment change orders. The list carries no member any caller reads, so the search returns an empty result.
    /// </summary>
    public class PJDCommitmentChangeOrderSQLRepository : IPJDCommitmentChangeOrderSQLRepository
    {
        /// <summary>The commitment change orders the search finds.</summary>
        public PJDCommitmentChangeOrderSearchResult Search(PJDCommitmentChangeOrderListSearchDTO search)
        {
            return new PJDCommitmentChangeOrderSearchResult();
        }
    }
}
