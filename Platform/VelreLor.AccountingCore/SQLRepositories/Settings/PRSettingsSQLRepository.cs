using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view PRM_MASTER__PAYROLL_CONTROLS_VIEW, the replica of the settings record of table PRM_MASTER_PAYROLL_CONTROLS.
    /// </summary>
    public class PRSettingsSQLRepository : ReplicaRepository, IPRSettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public PRSettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public PRM_MASTER__PAYROLL_CONTROLS_VIEW GetSettings()
        {
            return Read<PRM_MASTER__PAYROLL_CONTROLS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
