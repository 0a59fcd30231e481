using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view APM_MASTER__AP_CONTROLS_VIEW, the replica of the settings record of table APM_MASTER_AP_CONTROLS.
    /// </summary>
    public class APSettingsSQLRepository : ReplicaRepository, IAPSettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public APSettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public APM_MASTER__AP_CONTROLS_VIEW GetSettings()
        {
            return Read<APM_MASTER__AP_CONTROLS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
