using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the standard cost codes from the replica.
    /// </summary>
    public class JCMStandardCostCodeSQLRepository : ReplicaRepository, IJCMStandardCostCodeSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public JCMStandardCostCodeSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <inheritdoc/>
        public List<JCM_MASTER__STANDARD_COST_CODE_Thin> GetList()
        {
            return Read<JCM_MASTER__STANDARD_COST_CODE_Thin>(c => true);
        }
    }
}
