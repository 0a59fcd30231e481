using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view EQM_MASTER__EQ_CONTROLS_VIEW, the replica of the settings record of table EQM_MASTER_EQ_CONTROLS.
    /// </summary>
    public class EQSettingsSQLRepository : ReplicaRepository, IEQSettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public EQSettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public EQM_MASTER__EQ_CONTROLS_VIEW GetSettings()
        {
            return Read<EQM_MASTER__EQ_CONTROLS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
