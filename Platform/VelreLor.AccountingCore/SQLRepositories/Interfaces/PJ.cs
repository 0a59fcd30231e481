// The SQL repository (VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ) that reads
// change request details from the replica views.
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ
{
    /// <summary>Reads change request details.</summary>
    public interface IPJChangeRequestDetailSQLRepository
    {
        /// <summary>The details that meet the search.</summary>
        PJChangeRequestDetailSearchResult GetChangeRequestDetailList(PJChangeRequestDetailSearchDTO search);

        /// <summary>A page of lump-sum detail lines of a change request.</summary>
        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList GetChangeRequestDetailLumpSumView(PJCRPriceCostEstimateListDTO request);

        /// <summary>A page of time-and-materials detail lines of a change request.</summary>
        PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList GetChangeRequestDetailTimeAndMaterialsView(PJCRPriceCostEstimateListDTO request);
    }

    /// <summary>
    /// The change request details a search found, as the repository reads them.
    /// </summary>
    public class PJChangeRequestDetailSearchResult
    {
        /// <summary>The detail lines found.</summary>
        public System.Collections.Generic.List<VelreLor.AccountingCore.Entities.PJChangeRequestDetail> Items { get; set; }

        /// <summary>
        /// The list the detail service returns.
        /// </summary>
        public PJChangeRequestDetailReturnDTO ToDTO()
        {
            return new PJChangeRequestDetailReturnDTO { Items = Items };
        }
    }
}
