using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings
{
    /// <summary>
    /// CN Application Setting Sql view services
    /// </summary>
    public interface ICNApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        /// <summary>
        /// Fetches the Frequently used CN application settings
        /// </summary>
        /// <returns></returns>
        CNS_SETTINGS__CN_SETTINGS_VIEW GetSettings();
    }
}
