using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW, the replica of the settings record of table PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS.
    /// </summary>
    public class PRBLDistSettingsSQLRepository : ReplicaRepository, IPRBLDistSettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public PRBLDistSettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW GetSettings()
        {
            return Read<PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
