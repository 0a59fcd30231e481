using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Reads the company's JC cost controls.
    /// </summary>
    public class JCCostControlSettingsRepository : IJCCostControlSettingsRepository
    {
        private readonly JCSettingsRow _settings;

        /// <summary>Opens the settings in the host's data folder.</summary>
        public JCCostControlSettingsRepository(IVirtualDataFolder dataFolder)
        {
            _settings = new JCSettingsRow(dataFolder.Folder, "JCM_MASTER_SETTINGS");
        }

        /// <inheritdoc/>
        public IJCCostControlSettings Get()
        {
            return new JCCostControlSettings(_settings);
        }

        /// <summary>The cost controls (one set for the company, whatever the number).</summary>
        public IJCCostControlSettings Get(int number)
        {
            return Get();
        }

        /// <summary>The cost controls (one set for the company, whatever the number).</summary>
        public IJCCostControlSettings Get(short number)
        {
            return Get();
        }
    }
}
