using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW, over the settings record of table BLM_MASTER_BL_PRINT_TIME_SETTINGS.
    /// </summary>
    public class BLPrintSettingsSQLRepository : SettingsViewRepository, IBLPrintSettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public BLPrintSettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW GetSettings()
        {
            return Read<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW>("BLM_MASTER_BL_PRINT_TIME_SETTINGS");
        }
    }
}
