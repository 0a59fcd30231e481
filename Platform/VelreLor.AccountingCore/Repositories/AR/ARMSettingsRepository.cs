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
        /// <summary>The columns of the settings record.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(ARMSettings), "ARM_MASTER_AR_SETTINGS")
            .Column("SOPSTMP", "Operator_Stamp")
            .Column("SDTSTMP", "DateTimeStamp");

        private readonly PervasiveTable _settings;

        /// <summary>Reads the company's data folder.</summary>
        public ARMSettingsRepository(IVirtualDataFolder dataFolder)
        {
            _settings = new PervasiveTable(dataFolder.Folder, "ARM_MASTER_AR_SETTINGS");
        }

        /// <summary>The AR settings record (one a company), or null when the file holds none.</summary>
        public ARMSettings GetSettings()
        {
            return _settings.Rows().Count == 0 ? null : (ARMSettings)ColumnMap.FromRow(_settings.Rows()[0]);
        }
    }
}
