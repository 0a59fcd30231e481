using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Pj Change Order SQL Service.
    /// </summary>
    public interface IPJDChangeOrderSQLService
    {
        /// <summary>
        /// Search Change Orders.
        /// </summary>
        /// <param name="dto">Request DTO</param>
        /// <returns>List of PJDChangeOrderListReturnDTO.</returns>
        PJDChangeOrderListReturnDTO Search(PJDChangeOrderListSearchDTO dto);
    }
}
