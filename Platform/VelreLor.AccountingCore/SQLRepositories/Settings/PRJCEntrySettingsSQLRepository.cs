using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW, over the settings record of table PRS_SYSTEM_JC_ENTRY_SETTINGS.
    /// </summary>
    public class PRJCEntrySettingsSQLRepository : SettingsViewRepository, IPRJCEntrySettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public PRJCEntrySettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW GetSettings()
        {
            return Read<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW>("PRS_SYSTEM_JC_ENTRY_SETTINGS");
        }
    }
}
