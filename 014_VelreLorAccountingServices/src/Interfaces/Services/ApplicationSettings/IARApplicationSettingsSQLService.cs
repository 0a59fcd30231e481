using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings
{
    /// <summary>
    /// AR Application Setting Sql view services
    /// </summary>
    public interface IARApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        /// <summary>
        /// Fetches the Frequently used AR application settings
        /// </summary>
        /// <returns></returns>
        ARM_MASTER__AR_SETTINGS_VIEW GetSettings();
    }
}
