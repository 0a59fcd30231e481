using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view CMM_MASTER__CM_SETTINGS_VIEW, the replica of the settings record of table CMM_MASTER_CM_SETTINGS.
    /// </summary>
    public class CMSettingsSQLRepository : ReplicaRepository, ICMSettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public CMSettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public CMM_MASTER__CM_SETTINGS_VIEW GetSettings()
        {
            return Read<CMM_MASTER__CM_SETTINGS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
