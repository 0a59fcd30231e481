using VelreLor.AccountingCore.BusinessEntity;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings
{
    /// <summary>
    /// JC Application Setting Sql view services
    /// </summary>
    public interface IJCApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        /// <summary>
        /// Get Extended Settings for JC
        /// </summary>
        /// <returns></returns>
        JCUsageSettings GetExtendedSettings();
        /// <summary>
        /// Fetches the Frequently used JC application settings
        /// </summary>
        JCM_MASTER__JC_COST_CONTROLS_VIEW GetSettings();
    }
}
