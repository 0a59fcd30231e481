using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view EQM_MASTER__EQ_CONTROLS_VIEW, over the settings record of table EQM_MASTER_EQ_CONTROLS.
    /// </summary>
    public class EQSettingsSQLRepository : SettingsViewRepository, IEQSettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public EQSettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public EQM_MASTER__EQ_CONTROLS_VIEW GetSettings()
        {
            return Read<EQM_MASTER__EQ_CONTROLS_VIEW>("EQM_MASTER_EQ_CONTROLS");
        }
    }
}
