using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica's add-on lines of the change requests (PJD_DOCUMENT_ADD_ON).
    /// </summary>
    public class PJDAddOnSQLRepository : IPJDAddOnSQLRepository
    {
        private readonly PJDAddOnRepository _addOns;

        /// <summary>Reads the add-ons of the host's data folder.</summary>
        public PJDAddOnSQLRepository(IVirtualDataFolder dataFolder)
        {
            _addOns = new PJDAddOnRepository(dataFolder);
        }

        /// <summary>One row per add-on line of the change request, in sequence order (or sorted by the request's field).</summary>
        public PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList GetChangeRequestAddOns(PJCRPriceCostEstimateListDTO request)
        {
            return new PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList
            {
                list = ReplicaPage.Of(_addOns.GetAddOnList(request.ChangeRequestIndex).OrderBy(a => a.Sequence).Select(a => new PJD_DOCUMENT__ADDON_ChangeRequestListView
                {
                    Addon_Index = a.Addon_Index, Change_Request_Index = a.Change_Request_Index, Sequence = a.Sequence, Description = a.Description, Type = a.Type,
                    Price_Base = a.Price_Base, Price_Percent = a.Price_Percent, Price = a.Price, Cost_Base = a.Cost_Base, Cost_Percent = a.Cost_Percent, Cost = a.Cost,
                }), request.SortField, SortDirection.ASC, 0, 0),
            };
        }
    }
}
