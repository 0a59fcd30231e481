/*
 * Declares asynchronous PJJob operations on top of IService: add, get by string key, an existence
 * check, an RLS-denied check, and update.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;
    using System.Threading.Tasks;

    /// <summary>
    /// Main Interface for Interacting with Project
    /// </summary>
    public interface IPJService : IService
    {
        Task AddPJJobAsync(PJJob job);

        Task<PJJob> GetPJJobAsync(string key);

        Task<bool> PJJobExistsAsync(string jobId);

        Task<bool> PJJobRLSAccessDeniedAsync(string job);

        Task UpdatePJJobAsync(PJJob job);
    }
}
