using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the categories of the JC cost codes from the replica.
    /// </summary>
    public class JCMCategorySQLRepository : ReplicaRepository, IJCMCategorySQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public JCMCategorySQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>Whether the job's cost code has the category.</summary>
        public bool CheckIfJobExtraCostCodeCategoryExists(JCJobDTO job)
        {
            return Read<JCM_MASTER__CATEGORY_Thin>(c => Same(c.Job, job.Job) && Same(c.Extra, job.Extra) && Same(c.CostCode, job.CostCode) && Same(c.Category, job.Category)).Any();
        }

        /// <inheritdoc/>
        public IEnumerable<JCM_MASTER__CATEGORY_Thin> GetListByJobIdExtraAndCostCode(string job, string extra, string costCode)
        {
            return Read<JCM_MASTER__CATEGORY_Thin>(c => Same(c.Job, job) && Same(c.Extra, extra) && Same(c.CostCode, costCode));
        }
    }
}
