using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view ARM_MASTER__AR_SETTINGS_VIEW, over the settings record of table ARM_MASTER_AR_SETTINGS.
    /// </summary>
    public class ARSettingsSQLRepository : SettingsViewRepository, IARSettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public ARSettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public ARM_MASTER__AR_SETTINGS_VIEW GetSettings()
        {
            return Read<ARM_MASTER__AR_SETTINGS_VIEW>("ARM_MASTER_AR_SETTINGS");
        }
    }
}
