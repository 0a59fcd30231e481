using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view APM_MASTER__AP_CONTROLS_VIEW, over the settings record of table APM_MASTER_AP_CONTROLS.
    /// </summary>
    public class APSettingsSQLRepository : SettingsViewRepository, IAPSettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public APSettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public APM_MASTER__AP_CONTROLS_VIEW GetSettings()
        {
            return Read<APM_MASTER__AP_CONTROLS_VIEW>("APM_MASTER_AP_CONTROLS", "Tax_Usage:ATAXUSE");
        }
    }
}
