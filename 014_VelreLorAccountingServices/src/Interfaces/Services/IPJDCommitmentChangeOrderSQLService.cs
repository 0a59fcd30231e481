using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Pj Commitment Change Order SQL Service.
    /// </summary>
    public interface IPJDCommitmentChangeOrderSQLService
    {
        /// <summary>
        /// Search CCOs.
        /// </summary>
        /// <param name="dto">Request DTO</param>
        /// <returns>List of PJDCommitmentChangeOrderListReturnDTO.</returns>
        PJDCommitmentChangeOrderListReturnDTO Search(PJDCommitmentChangeOrderListSearchDTO dto);
    }
}
