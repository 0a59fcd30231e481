using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the extras of the JC jobs from the replica.
    /// </summary>
    public class JCMExtraSQLRepository : ReplicaRepository, IJCMExtraSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public JCMExtraSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>Whether the job has the extra.</summary>
        public bool CheckIfJobExtraExists(JCJobDTO job)
        {
            return Read<JCM_MASTER__EXTRA_Thin>(e => Same(e.Job, job.Job) && Same(e.Extra, job.Extra)).Any();
        }

        /// <summary>The extras of the request's job.</summary>
        public IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(JCMExtraListDTO request)
        {
            return GetListByJobId(request.JobIndex);
        }

        /// <inheritdoc/>
        public IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(string job)
        {
            return Read<JCM_MASTER__EXTRA_Thin>(e => Same(e.Job, job));
        }
    }
}
