/*
 * Field report weather lookup: GetList returns weather and site condition rows in list form as an
 * enhanced list.
 */
using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFRWeatherSQLService
    {
        PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto);
    }
}
