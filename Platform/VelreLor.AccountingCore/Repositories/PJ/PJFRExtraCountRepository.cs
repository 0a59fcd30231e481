using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Counts the extra work observations of a field report (table PJF_FIELDREPORTS_EXTRA).
    /// </summary>
    public class PJFRExtraCountRepository : ObservationCountRepository, IPJFRExtraCountRepository
    {
        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRExtraCountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, "PJF_FIELDREPORTS_EXTRA", "EXFRID")
        {
        }
    }
}
