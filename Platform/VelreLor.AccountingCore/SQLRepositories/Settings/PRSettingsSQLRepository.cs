using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view PRM_MASTER__PAYROLL_CONTROLS_VIEW, over the settings record of table PRM_MASTER_PAYROLL_CONTROLS.
    /// </summary>
    public class PRSettingsSQLRepository : SettingsViewRepository, IPRSettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public PRSettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public PRM_MASTER__PAYROLL_CONTROLS_VIEW GetSettings()
        {
            return Read<PRM_MASTER__PAYROLL_CONTROLS_VIEW>("PRM_MASTER_PAYROLL_CONTROLS");
        }
    }
}
