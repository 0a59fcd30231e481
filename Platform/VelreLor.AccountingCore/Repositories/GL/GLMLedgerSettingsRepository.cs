using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The GL ledger settings (table GLM_MASTER_LEDGER_SETTINGS, one row).
    /// </summary>
    public class GLMLedgerSettingsRepository : PervasiveRepository<GLMLedgerSettings, object>, IGLMLedgerSettingsRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(GLMLedgerSettings), "GLM_MASTER_LEDGER_SETTINGS")
            .Column("LSACTSUM", "Activity_Summarization");

        /// <summary>Opens the table in the host's data folder.</summary>
        public GLMLedgerSettingsRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The ledger settings; null when the file has none.</summary>
        public GLMLedgerSettings Get()
        {
            return GetAll().FirstOrDefault();
        }
    }
}
