using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The general settings of the JC transaction file: the run counter of its entries.
    /// </summary>
    public class JCTGeneralSettingsRepository : IJCTGeneralSettingsRepository
    {
        private readonly JCSettingsRow _settings;

        /// <summary>Opens the settings in the host's data folder.</summary>
        public JCTGeneralSettingsRepository(IVirtualDataFolder dataFolder)
        {
            _settings = new JCSettingsRow(dataFolder.Folder, "JCT_NEW_SETTINGS");
        }

        /// <inheritdoc/>
        public uint IncrementAndReturnLastRun()
        {
            return (uint)_settings.Increment("SLASTRUN");
        }
    }
}
