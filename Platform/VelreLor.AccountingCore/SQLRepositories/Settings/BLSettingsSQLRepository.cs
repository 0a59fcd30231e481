using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view BLM_MASTER__BL_SETTINGS_VIEW, the replica of the settings record of table BLM_MASTER_BL_SETTINGS.
    /// </summary>
    public class BLSettingsSQLRepository : ReplicaRepository, IBLSettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public BLSettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public BLM_MASTER__BL_SETTINGS_VIEW GetSettings()
        {
            return Read<BLM_MASTER__BL_SETTINGS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
