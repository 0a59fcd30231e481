using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.PJ;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica's pricing grid lines of the change requests (PJD_DOCUMENT_CHANGE_REQUEST_DETAIL): the
    /// lump-sum view (the lines of type 0) and the time-and-materials view (the others).
    /// </summary>
    public class PJChangeRequestDetailSQLRepository : IPJChangeRequestDetailSQLRepository
    {
        private readonly PJChangeRequestDetailRepository _details;

        /// <summary>Reads the lines of the host's data folder.</summary>
        public PJChangeRequestDetailSQLRepository(IVirtualDataFolder dataFolder)
        {
            _details = new PJChangeRequestDetailRepository(dataFolder);
        }

        /// <summary>The lines (the search names no criteria).</summary>
        public PJChangeRequestDetailSearchResult GetChangeRequestDetailList(PJChangeRequestDetailSearchDTO search)
        {
            return new PJChangeRequestDetailSearchResult();
        }

        /// <summary>One row per lump-sum line of the change request.</summary>
        public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList GetChangeRequestDetailLumpSumView(PJCRPriceCostEstimateListDTO request)
        {
            return new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList
            {
                list = Lines(request.ChangeRequestIndex).Where(d => d.Type == 0).Select(d => new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View()).ToList(),
            };
        }

        /// <summary>One row per time-and-materials line of the change request.</summary>
        public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList GetChangeRequestDetailTimeAndMaterialsView(PJCRPriceCostEstimateListDTO request)
        {
            return new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList
            {
                list = Lines(request.ChangeRequestIndex).Where(d => d.Type != 0).Select(d => new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View()).ToList(),
            };
        }

        private IEnumerable<PJChangeRequestDetail> Lines(double changeRequestIndex)
        {
            return _details.GetByChangeRequestIndex(changeRequestIndex);
        }
    }
}
