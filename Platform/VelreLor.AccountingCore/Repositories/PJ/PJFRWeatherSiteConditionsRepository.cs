using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of table PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS: each a weather and site conditions observation.
    /// </summary>
    public class PJFRWeatherSiteConditionsRepository : FieldReportRecordRepository<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey>, IPJFRWeatherSiteConditionsRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFRWeatherSiteConditions), "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")
            .Key("WTID", "FR_Weather_Index")
            .Column("WTFRID", "Field_Report_Index")
            .Column("WTFRTIM", "From_Time")
            .Column("WTTOTIM", "To_Time")
            .Column("WTWTHR", "FR_Weather")
            .Column("WTPRCPT", "Precipitation")
            .Column("WTPRUOM", "Precipitation_UOM")
            .Column("WTHMDTY", "FR_Humidity")
            .Column("WTWIND", "FR_Wind")
            .Column("WTSKY", "FR_Sky")
            .Column("WTTMP", "Temperature")
            .Column("WTTMUOM", "Temperature_UOM")
            .Column("WTGDCDN", "FR_Ground_Cond")
            .Column("WTCUST1", "FR_WSC_UD_Txt")
            .Column("WTCUST2", "FR_WSC_UD_Dt")
            .Column("WTCUST3", "FR_WSC_UD_Chk")
            .Column("WTCUST4", "FR_WSC_UD_Num")
            .Column("WTSTMP", "Operator_Stamp")
            .Column("WTDSTMP", "DateTimeStamp")
            .Column("WTTSTMP", "DateTimeStamp")
            .Column("WTRWID", "Row_ID")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRWeatherSiteConditionsRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "FR_Weather_Index", "Field_Report_Index")
        {
        }
    }
}
