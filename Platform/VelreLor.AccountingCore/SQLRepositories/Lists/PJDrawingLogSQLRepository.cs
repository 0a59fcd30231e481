using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the drawing log of the PJ jobs from the replica.
    /// </summary>
    public class PJDrawingLogSQLRepository : ReplicaRepository, IPJDrawingLogSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public PJDrawingLogSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>A page of the drawings of the request's job (of every job when its index is zero), each with its job's number.</summary>
        public PJD_DOCUMENT__DRAWING_Thin.EnhancedList GetList(DrawingLogListDTO request)
        {
            var jobs = Read<PJM_MASTER__JOB_SETTINGS>(j => j.Job_Index != null).GroupBy(j => j.Job_Index.Value).ToDictionary(g => g.Key, g => g.First().Job);
            var drawings = Read<PJD_DOCUMENT__DRAWING_Thin>(d => request.JobIndex == 0 || d.Job_Index == request.JobIndex);
            foreach (PJD_DOCUMENT__DRAWING_Thin drawing in drawings)
            {
                drawing.Job = drawing.Job_Index != null && jobs.ContainsKey(drawing.Job_Index.Value) ? jobs[drawing.Job_Index.Value] : null;
            }

            return new PJD_DOCUMENT__DRAWING_Thin.EnhancedList { list = ReplicaPage.Of(drawings, request.SortField, request.SortDirection, request.Skip, request.Take) };
        }
    }
}
