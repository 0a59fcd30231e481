using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica views of the weather and site conditions observations of field reports.
    /// </summary>
    public class PJFRWeatherSQLRepository : FieldReportObservationSQLRepository<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey>, IPJFRWeatherSQLRepository
    {
        /// <summary>Reads the observations of the host's data folder.</summary>
        public PJFRWeatherSQLRepository(IVirtualDataFolder dataFolder)
            : base(new PJFRWeatherSiteConditionsRepository(dataFolder), dataFolder)
        {
        }

        /// <summary>A page of a field report's weather and site conditions observations.</summary>
        public PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList GetList(PJFRObservationListDTO request)
        {
            return new PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList { list = List<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST>(request, null) };
        }
    }
}
