/*
 * Extends IService with one asynchronous call that returns all EQ standard revenue code list
 * entries.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.EQ
{
    public interface IEQService : IService
    {
        Task<IEnumerable<EQStandardRevenueCodeList>> GetAllEQStandardRevenueCodeListAsync();
    }
}
