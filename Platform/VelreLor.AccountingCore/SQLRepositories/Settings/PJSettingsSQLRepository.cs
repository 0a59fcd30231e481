using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view PJM_MASTER__SETTINGS_VIEW, the replica of the settings record of table PJM_MASTER_SETTINGS.
    /// </summary>
    public class PJSettingsSQLRepository : ReplicaRepository, IPJSettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public PJSettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public PJM_MASTER__SETTINGS_VIEW GetSettings()
        {
            return Read<PJM_MASTER__SETTINGS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
