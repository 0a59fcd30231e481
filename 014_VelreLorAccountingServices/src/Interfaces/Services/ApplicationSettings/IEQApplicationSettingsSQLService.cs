using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings
{
    /// <summary>
    /// EQ Application Setting Sql view services
    /// </summary>
    public interface IEQApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        /// <summary>
        /// Fetches the Frequently used EQ application settings
        /// </summary>
        /// <returns></returns>
        EQM_MASTER__EQ_CONTROLS_VIEW GetSettings();
    }
}
