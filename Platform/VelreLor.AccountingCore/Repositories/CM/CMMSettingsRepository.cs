using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using System.Linq;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The CMMSettings records of table CMM_MASTER_CM_SETTINGS.
    /// </summary>
    public class CMMSettingsRepository : PervasiveRepository<CMMSettings, object>, ICMMSettingsRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(CMMSettings), "CMM_MASTER_CM_SETTINGS")
            .Column("SMULTCASH", "Multiple_Cash_Accounts");

        /// <summary>Opens the table in the host's data folder.</summary>
        public CMMSettingsRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The settings record (default settings when the file has none).</summary>
        public CMMSettings Get()
        {
            return GetAll().FirstOrDefault() ?? new CMMSettings();
        }
    }
}
