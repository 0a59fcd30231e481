using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Counts the equipment observations of a field report (table PJF_FIELDREPORTS_EQUIPMENT).
    /// </summary>
    public class PJFREquipmentCountRepository : ObservationCountRepository, IPJFREquipmentCountRepository
    {
        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFREquipmentCountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, "PJF_FIELDREPORTS_EQUIPMENT", "EQFRID")
        {
        }
    }
}
