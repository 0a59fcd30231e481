using VelreLor.AccountingCore.BusinessEntity;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings
{
    /// <summary>
    /// AP Application Setting Sql view services
    /// </summary>
    public interface IAPApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        /// <summary>
        /// Fetches the Frequently used AP application settings
        /// </summary>
        /// <returns></returns>
        APTaxUsage GetSettings();

        /// <summary>
        /// Fetches the Frequently used AP application settings
        /// </summary>
        /// <returns></returns>
        APM_MASTER__AP_CONTROLS_VIEW GetAPControlsSettings();
    }
}
