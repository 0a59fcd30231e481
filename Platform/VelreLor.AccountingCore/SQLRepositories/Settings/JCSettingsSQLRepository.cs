using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view JCM_MASTER__JC_COST_CONTROLS_VIEW, over the settings record of table JCM_MASTER_SETTINGS.
    /// </summary>
    public class JCSettingsSQLRepository : SettingsViewRepository, IJCSettingsSQLRepository
    {
        /// <summary>Reads the settings of the host's data folder.</summary>
        public JCSettingsSQLRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public JCM_MASTER__JC_COST_CONTROLS_VIEW GetSettings()
        {
            return Read<JCM_MASTER__JC_COST_CONTROLS_VIEW>("JCM_MASTER_SETTINGS", "Track_Extras:STRKEXT", "Category_Usage:SCATUSE", "Track_Labor_Units:STRKLAB", "TrackMaterialUnits:STRKMAT", "TrackEquipmentUnits:STRKEQP", "TrackOtherUnits:STRKOTH", "TrackOverheadUnits:STRKOVH", "TrackSubcontractUnits:STRKSUB");
        }
    }
}
