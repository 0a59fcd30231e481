using VelreLor.AccountingCore.DTO;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Change request detail reads, one view per pricing method.
    /// </summary>
    public interface IPJChangeRequestDetailSQLService
    {
        /// <summary>
        /// Lump sum view; the caller has to pick this or the time and materials view to match the
        /// change request's pricing method.
        /// </summary>
        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList GetChangeRequestDetailLumpSumView(
            PJCRPriceCostEstimateListDTO selectProperties);

        /// <summary>
        /// Time and materials counterpart of the lump sum view; it takes the same request DTO.
        /// </summary>
        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList GetChangeRequestDetailTimeAndMaterialsView(
            PJCRPriceCostEstimateListDTO selectProperties);

        /// <summary>
        /// Returns a list of change request detail based on a change request index.
        /// The record is retrieved depending on the change request pricing method.
        /// </summary>
        /// <param name="dto">The parameters to use to get the detail.</param>
        /// <remarks>When Change Request Pricing Method is Price Per Unit, Lump Sum Quantity and PJCR Unit Quant are returned.</remarks>
        PJChangeRequestDetailReturnDTO GetChangeRequestDetailList(PJChangeRequestDetailSearchDTO dto);
    }
}
