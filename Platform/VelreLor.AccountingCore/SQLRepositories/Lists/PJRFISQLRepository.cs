using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the RFIs of the PJ jobs from the replica.
    /// </summary>
    public class PJRFISQLRepository : ReplicaRepository, IPJRFISQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public PJRFISQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>How many RFIs the request's job has (every job's when it names none).</summary>
        public long GetRFICount(PJRFICountDTO request)
        {
            return Read<RFI_List>(r => request.JobIndex == null || r.Job_Index == request.JobIndex).Count;
        }

        /// <summary>A page of the RFIs of the request's job (of every job when its index is zero), each with its job's number.</summary>
        public RFI_List.EnhancedList GetRFIList(RFIListDTO request)
        {
            var jobs = Read<PJM_MASTER__JOB_SETTINGS>(j => j.Job_Index != null).GroupBy(j => j.Job_Index.Value).ToDictionary(g => g.Key, g => g.First().Job);
            var rfis = Read<RFI_List>(r => request.JobIndex == 0 || r.Job_Index == request.JobIndex);
            foreach (RFI_List rfi in rfis)
            {
                rfi.Job = rfi.Job_Index != null && jobs.ContainsKey(rfi.Job_Index.Value) ? jobs[rfi.Job_Index.Value] : null;
            }

            return new RFI_List.EnhancedList { list = ReplicaPage.Of(rfis, request.SortField, request.SortDirection, request.Skip, request.Take) };
        }
    }
}
