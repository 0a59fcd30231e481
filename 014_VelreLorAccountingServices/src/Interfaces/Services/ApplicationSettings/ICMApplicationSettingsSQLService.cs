using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings
{
    /// <summary>
    /// CM Application Setting Sql view services
    /// </summary>
    public interface ICMApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        /// <summary>
        /// Fetches the Frequently used CM application settings
        /// </summary>
        /// <returns></returns>
        CMM_MASTER__CM_SETTINGS_VIEW GetSettings();

    }
}
