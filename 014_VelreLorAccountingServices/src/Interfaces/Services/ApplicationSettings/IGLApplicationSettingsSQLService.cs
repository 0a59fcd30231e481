using VelreLor.AccountingCore.BusinessEntity;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings
{
    /// <summary>
    /// GL Application Setting Sql view services
    /// </summary>
    public interface IGLApplicationSettingsSQLService: IApplicationSettingsSQLService
    {
        /// <summary>
        /// Fetches the Frequently used GL application settings
        /// </summary>
        /// <returns></returns>
        GLM_MASTER__FISCAL_CONTROLS_VIEW GetSettings();

        /// <summary>
        /// Fetches the Account format related settings (DefaultForList, DefaultMask...)
        /// </summary>
        /// <returns></returns>
        GLM_MASTER__ACCOUNT_FORMAT_VIEW GetAccountFormatSettings();

        /// <summary>
        /// Fetches the Retainage values for LedgerSettings
        /// </summary>
        /// <returns></returns>
        GLM_MASTER__LEDGER_SETTINGS_VIEW GetLedgerSettings();

        /// <summary>
        /// Fetches the Owneroption values for FsSettings
        /// </summary>
        /// <returns></returns>
        GLM_MASTER__DERIVED_FLDS__FS_VIEW GetDerivedFldsFsSettings();
    }
}
