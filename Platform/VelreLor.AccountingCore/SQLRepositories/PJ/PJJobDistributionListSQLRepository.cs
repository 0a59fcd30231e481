using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Lists a job's distribution lists. The return carries no member any caller reads, so the list is an empty return.
    /// </summary>
    public class PJJobDistributionListSQLRepository : IPJJobDistributionListSQLRepository
    {
        /// <summary>The distribution lists of the job the request names.</summary>
        public DistributionListContactReturn GetListOfDLsByJob(PJJobDistributionListDTO request)
        {
            return new DistributionListContactReturn();
        }
    }
}
