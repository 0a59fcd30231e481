using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Counts the visitor observations of a field report (table PJF_FIELDREPORTS_VISITOR).
    /// </summary>
    public class PJFRVisitorCountRepository : ObservationCountRepository, IPJFRVisitorCountRepository
    {
        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRVisitorCountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, "PJF_FIELDREPORTS_VISITOR", "VSFRID")
        {
        }
    }
}
