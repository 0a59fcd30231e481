using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Counts the subcontractor observations of a field report (table PJF_FIELDREPORTS_SUBCONTRACTOR).
    /// </summary>
    public class PJFRSubcontractorCountRepository : ObservationCountRepository, IPJFRSubcontractorCountRepository
    {
        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRSubcontractorCountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, "PJF_FIELDREPORTS_SUBCONTRACTOR", "SFRID")
        {
        }
    }
}
