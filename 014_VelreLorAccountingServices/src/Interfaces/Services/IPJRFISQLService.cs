using VelreLor.AccountingCore.DTO;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// PJ RFI SQL Service.
    /// </summary>
    public interface IPJRFISQLService
    {
        /// <summary>
        /// Get the  RFI list.
        /// </summary>
        /// <param name="request"></param>
        /// <returns>RFI_List.EnhancedList</returns>
        RFI_List.EnhancedList GetRFIList(RFIListDTO request);

        /// <summary>
        /// Get PJF the Rfi count
        /// </summary>
        /// <param name="pjRFICountDTO"></param>
        /// <returns></returns>
        long GetRFICount(PJRFICountDTO pjRFICountDTO);
    }
}
