using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Counts the material observations of a field report (table PJF_FIELDREPORTS_MATERIAL).
    /// </summary>
    public class PJFRMaterialCountRepository : ObservationCountRepository, IPJFRMaterialCountRepository
    {
        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRMaterialCountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, "PJF_FIELDREPORTS_MATERIAL", "MTFRID")
        {
        }
    }
}
