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
        private readonly string _companyFolder;

        /// <summary>Reads the lines of the host's data folder.</summary>
        public PJChangeRequestDetailSQLRepository(IVirtualDataFolder dataFolder)
        {
            _details = new PJChangeRequestDetailRepository(dataFolder);
            _companyFolder = dataFolder.Folder;
        }

        /// <summary>The stored lines of the search's change request, in sequence order.</summary>
        public PJChangeRequestDetailSearchResult GetChangeRequestDetailList(PJChangeRequestDetailSearchDTO search)
        {
            return new PJChangeRequestDetailSearchResult { Items = Lines(search.ChangeRequestIndex).ToList() };
        }

        /// <summary>The change request's lines with their lump-sum columns, by the sort field (else in sequence order).</summary>
        public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList GetChangeRequestDetailLumpSumView(PJCRPriceCostEstimateListDTO request)
        {
            return new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View.EnhancedList
            {
                list = Rows<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View>(request, v => v.Change_Request_Index, v => v.Sequence),
            };
        }

        /// <summary>The change request's lines with their time-and-materials columns, by the sort field (else in sequence order).</summary>
        public PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList GetChangeRequestDetailTimeAndMaterialsView(PJCRPriceCostEstimateListDTO request)
        {
            return new PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View.EnhancedList
            {
                list = Rows<PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Time_And_Materials_View>(request, v => v.Change_Request_Index, v => v.Sequence),
            };
        }

        private List<TView> Rows<TView>(PJCRPriceCostEstimateListDTO request, System.Func<TView, double?> changeRequestIndex, System.Func<TView, double?> sequence)
            where TView : new()
        {
            var rows = ReplicaView.Read<TView>(_companyFolder).Where(v => changeRequestIndex(v) == request.ChangeRequestIndex).OrderBy(sequence);
            return ReplicaPage.Of(rows, request.SortField, SortDirection.ASC, 0, 0);
        }

        private IEnumerable<PJChangeRequestDetail> Lines(double changeRequestIndex)
        {
            return _details.GetByChangeRequestIndex(changeRequestIndex);
        }
    }
}
