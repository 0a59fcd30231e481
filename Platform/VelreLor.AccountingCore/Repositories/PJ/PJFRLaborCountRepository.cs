using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Counts the labor observations of a field report (table PJF_FIELDREPORTS_LABOR).
    /// </summary>
    public class PJFRLaborCountRepository : ObservationCountRepository, IPJFRLaborCountRepository
    {
        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRLaborCountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, "PJF_FIELDREPORTS_LABOR", "LFRID")
        {
        }
    }
}
