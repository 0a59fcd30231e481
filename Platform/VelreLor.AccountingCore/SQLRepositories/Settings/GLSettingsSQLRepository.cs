using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The GL settings views, over the settings records of tables GLM_MASTER_FISCAL_CONTROLS,
    /// GLM_MASTER_ACCOUNT_FORMAT, GLM_MASTER_DERIVED_FLDS_FS and GLM_MASTER_LEDGER_SETTINGS.
    /// </summary>
    public class GLSettingsSQLRepository : SettingsViewRepository, IGLSettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public GLSettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The fiscal controls (null when the company has none).</summary>
        public GLM_MASTER__FISCAL_CONTROLS_VIEW GetSettings()
        {
            return Read<GLM_MASTER__FISCAL_CONTROLS_VIEW>("GLM_MASTER_FISCAL_CONTROLS");
        }

        /// <summary>The account format (null when the company has none).</summary>
        public GLM_MASTER__ACCOUNT_FORMAT_VIEW GetAccountFormatSettings()
        {
            return Read<GLM_MASTER__ACCOUNT_FORMAT_VIEW>("GLM_MASTER_ACCOUNT_FORMAT");
        }

        /// <summary>The derived financial statement fields (null when the company has none).</summary>
        public GLM_MASTER__DERIVED_FLDS__FS_VIEW GetDerviedFLDSFSSettings()
        {
            return Read<GLM_MASTER__DERIVED_FLDS__FS_VIEW>("GLM_MASTER_DERIVED_FLDS_FS");
        }

        /// <summary>The ledger settings (null when the company has none).</summary>
        public GLM_MASTER__LEDGER_SETTINGS_VIEW GetLedgerSettings()
        {
            return Read<GLM_MASTER__LEDGER_SETTINGS_VIEW>("GLM_MASTER_LEDGER_SETTINGS");
        }
    }
}
