using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The totals of each change request, table PJD_DOCUMENT_CHANGE_REQUEST_TOTAL.
    /// </summary>
    public class PJChangeRequestTotalRepository : PervasiveRepository<PJChangeRequestTotal, PJChangeRequestTotalKey>, IPJChangeRequestTotalRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJChangeRequestTotal), "PJD_DOCUMENT_CHANGE_REQUEST_TOTAL")
            .Key("CETID", "Change_Request_Index")
            .Column("CETTEST", "Total_Cost")
            .Column("CETTPCE", "Total_Price")
            .Column("CETTLE", "Total_Labor_Cost")
            .Column("CETTME", "Total_Material_Cost")
            .Column("CETTSE", "Total_Subcontract_Cost")
            .Column("CETTEE", "Total_Equipment_Cost")
            .Column("CETTOE", "Total_Other_Cost")
            .Column("CETTOTE", "Total_Overhead_Cost")
            .Column("CETSE", "Subtotal_Cost")
            .Column("CETTLP", "Total_Labor_Price")
            .Column("CETTMP", "Total_Material_Price")
            .Column("CETTSP", "Total_Subcontract_Price")
            .Column("CETTEP", "Total_Equipment_Price")
            .Column("CETTOP", "Total_Other_Price")
            .Column("CETTOTP", "Total_Overhead_Price")
            .Column("CETSP", "Subtotal_Price")
            .Column("CETTAC", "Total_Addon_Cost")
            .Column("CETTAP", "Total_Addon_Price");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJChangeRequestTotalRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}
