using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW, over the settings record of table PRS_SYSTEM_AUTO_OVERTIME_SETTINGS.
    /// </summary>
    public class PRAutoOvertimeSettingsSQLRepository : SettingsViewRepository, IPRAutoOvertimeSettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public PRAutoOvertimeSettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW GetSettings()
        {
            return Read<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW>("PRS_SYSTEM_AUTO_OVERTIME_SETTINGS");
        }
    }
}
