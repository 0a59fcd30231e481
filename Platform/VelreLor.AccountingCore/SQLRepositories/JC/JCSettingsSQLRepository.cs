using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the company's JC cost controls from the replica.
    /// </summary>
    public class JCSettingsSQLRepository : ReplicaRepository, IJCSettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public JCSettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The cost controls (null when the company has none).</summary>
        public JCM_MASTER__JC_COST_CONTROLS_VIEW GetSettings()
        {
            return Read<JCM_MASTER__JC_COST_CONTROLS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
