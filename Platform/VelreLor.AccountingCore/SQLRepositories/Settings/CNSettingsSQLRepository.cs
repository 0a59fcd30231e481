using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view CNS_SETTINGS__CN_SETTINGS_VIEW, over the settings record of table CNS_SETTINGS_CN_SETTINGS.
    /// </summary>
    public class CNSettingsSQLRepository : SettingsViewRepository, ICNSettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public CNSettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public CNS_SETTINGS__CN_SETTINGS_VIEW GetSettings()
        {
            return Read<CNS_SETTINGS__CN_SETTINGS_VIEW>("CNS_SETTINGS_CN_SETTINGS");
        }
    }
}
