using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings
{
    /// <summary>
    /// BL Application Setting Sql view services
    /// </summary>
    public interface IBLApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        /// <summary>
        /// Fetches the Billing Print Time settings
        /// </summary>
        /// <returns></returns>
        BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW GetBLPrintTimeSettings();
        
        /// <summary>
        /// Fetches the Frequently used BL application settings
        /// </summary>
        /// <returns></returns>
        BLM_MASTER__BL_SETTINGS_VIEW GetSettings();
    }
}
