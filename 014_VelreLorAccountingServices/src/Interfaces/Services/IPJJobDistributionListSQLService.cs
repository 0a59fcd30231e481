using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// PJJobDistributionList SQL Service
    /// </summary>
    public interface IPJJobDistributionListSQLService
    {
        /// <summary>
        /// Gets the list of DLs for a given job
        /// </summary>
        /// <param name="dto">PJJobDistributionListDTO</param>
        /// <returns>List of DistributionListContactReturn</returns>
        DistributionListContactReturn GetListOfDLsByJob(PJJobDistributionListDTO dto);
    }
}
