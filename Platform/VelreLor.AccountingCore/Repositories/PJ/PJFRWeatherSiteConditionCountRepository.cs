using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Counts the weather and site conditions observations of a field report (table PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS).
    /// </summary>
    public class PJFRWeatherSiteConditionCountRepository : ObservationCountRepository, IPJFRWeatherSiteConditionCountRepository
    {
        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRWeatherSiteConditionCountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", "WTFRID")
        {
        }
    }
}
