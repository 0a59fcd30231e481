using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings
{
    /// <summary>
    /// PJ settings service; it adds a report path lookup to the shared settings dictionary.
    /// </summary>
    public interface IPJApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        /// <summary>
        /// Fetches the Frequently used PJ application settings
        /// </summary>
        /// <returns></returns>
        PJM_MASTER__SETTINGS_VIEW GetSettings();

        /// <summary>
        /// Returns the report path configured for the given entity type.
        /// </summary>
        string GetReportPathSettingsByEntity(string entityType);
    }
}
