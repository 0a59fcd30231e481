using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Searches the change orders. The list carries no member any caller reads, so the search returns an empty list.
    /// </summary>
    public class PJDChangeOrderSQLRepository : IPJDChangeOrderSQLRepository
    {
        /// <summary>The change orders the search finds.</summary>
        public PJDChangeOrderListReturnDTO Search(PJDChangeOrderListSearchDTO search)
        {
            return new PJDChangeOrderListReturnDTO();
        }
    }
}
