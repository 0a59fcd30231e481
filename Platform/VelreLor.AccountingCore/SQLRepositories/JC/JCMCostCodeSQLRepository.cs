using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the cost codes of the JC jobs from the replica.
    /// </summary>
    public class JCMCostCodeSQLRepository : ReplicaRepository, IJCMCostCodeSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public JCMCostCodeSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>Whether the job's extra has the cost code.</summary>
        public bool CheckIfJobExtraCostCodeExists(JCJobDTO job)
        {
            return Read<JCM_MASTER__COST_CODE_Thin>(c => Same(c.Job, job.Job) && Same(c.Extra, job.Extra) && Same(c.CostCode, job.CostCode)).Any();
        }

        /// <summary>The cost codes of the request's job and extra.</summary>
        public IEnumerable<JCM_MASTER__COST_CODE_Thin> GetListByJobIdAndExtra(JCMCostCodeListForPJFDTO request)
        {
            return Read<JCM_MASTER__COST_CODE_Thin>(c => Same(c.Job, request.Job) && Same(c.Extra, request.Extra));
        }
    }
}
