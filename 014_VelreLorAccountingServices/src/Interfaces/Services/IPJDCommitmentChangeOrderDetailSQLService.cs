using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Pj Commitment Change Order Detail SQL Service.
    /// </summary>
    public interface IPJDCommitmentChangeOrderDetailSQLService
    {
        /// <summary>
        /// Search CCO details.
        /// </summary>
        /// <param name="dto">Request DTO</param>
        /// <returns>List of PJDCommitmentChangeOrderDetailListReturnDTO.</returns>
        PJDCommitmentChangeOrderDetailListReturnDTO Search(PJDCommitmentChangeOrderDetailListSearchDTO dto);
    }
}
