using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view PJM_MASTER__SETTINGS_VIEW, over the settings record of table PJM_MASTER_SETTINGS.
    /// </summary>
    public class PJSettingsSQLRepository : SettingsViewRepository, IPJSettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public PJSettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public PJM_MASTER__SETTINGS_VIEW GetSettings()
        {
            return Read<PJM_MASTER__SETTINGS_VIEW>("PJM_MASTER_SETTINGS");
        }
    }
}
