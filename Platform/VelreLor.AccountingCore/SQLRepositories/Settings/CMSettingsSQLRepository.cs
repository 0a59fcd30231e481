using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view CMM_MASTER__CM_SETTINGS_VIEW, over the settings record of table CMM_MASTER_CM_SETTINGS.
    /// </summary>
    public class CMSettingsSQLRepository : SettingsViewRepository, ICMSettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public CMSettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public CMM_MASTER__CM_SETTINGS_VIEW GetSettings()
        {
            return Read<CMM_MASTER__CM_SETTINGS_VIEW>("CMM_MASTER_CM_SETTINGS");
        }
    }
}
