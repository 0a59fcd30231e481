using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Counts the work activity observations of a field report (table PJF_FIELDREPORTS_WORK_ACTIVITIES).
    /// </summary>
    public class PJFRWorkActivitiesCountRepository : ObservationCountRepository, IPJFRWorkActivitiesCountRepository
    {
        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRWorkActivitiesCountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, "PJF_FIELDREPORTS_WORK_ACTIVITIES", "WRFRID")
        {
        }
    }
}
