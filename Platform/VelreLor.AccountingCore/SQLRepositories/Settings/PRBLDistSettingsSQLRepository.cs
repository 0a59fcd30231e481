using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW, over the settings record of table PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS.
    /// </summary>
    public class PRBLDistSettingsSQLRepository : SettingsViewRepository, IPRBLDistSettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public PRBLDistSettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW GetSettings()
        {
            return Read<PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW>("PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS");
        }
    }
}
