using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Counts the event observations of a field report (table PJF_FIELDREPORTS_EVENT).
    /// </summary>
    public class PJFREventCountRepository : ObservationCountRepository, IPJFREventCountRepository
    {
        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFREventCountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, "PJF_FIELDREPORTS_EVENT", "EVFRID")
        {
        }
    }
}
