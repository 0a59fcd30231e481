/*
 * Extends IService with one asynchronous call that returns a subset of AP approval list entries.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.AP
{
    public interface IAPService : IService
    {
        Task<IEnumerable<APApprovalList>> GetSubsetAPApprovalListAsync();
    }
}
