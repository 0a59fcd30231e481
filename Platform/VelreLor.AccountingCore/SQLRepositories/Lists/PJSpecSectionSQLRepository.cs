using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the spec sections of the PJ jobs from the replica.
    /// </summary>
    public class PJSpecSectionSQLRepository : ReplicaRepository, IPJSpecSectionSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public PJSpecSectionSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The spec sections of the request's job.</summary>
        public IEnumerable<PJM_MASTER__JOB_SPEC_SECTION_VIEW> GetListByJobIndex(JobSpecSectionListDTO request)
        {
            return Read<PJM_MASTER__JOB_SPEC_SECTION_VIEW>(s => s.Job_Index == request.JobIndex);
        }
    }
}
