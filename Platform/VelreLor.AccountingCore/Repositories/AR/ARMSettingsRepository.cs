using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Reads the AR settings of the company (MASTER.ARM).
    /// </summary>
    public class ARMSettingsRepository : IARMSettingsRepository
    {
        private readonly PervasiveTable _settings;

        /// <summary>Reads the company's data folder.</summary>
        public ARMSettingsRepository(IVirtualDataFolder dataFolder)
        {
            _settings = new PervasiveTable(dataFolder.Folder, "ARM_MASTER_AR_SETTINGS");
        }

        /// <summary>The AR settings record (one a company; its members are none the services read), or null when the file holds none.</summary>
        public ARMSettings GetSettings()
        {
            return _settings.Rows().Count == 0 ? null : new ARMSettings();
        }
    }
}
