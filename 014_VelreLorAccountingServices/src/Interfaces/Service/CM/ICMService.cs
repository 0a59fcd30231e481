/*
 * Extends IService with an asynchronous call that returns the CM bank list used for AP.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    public interface ICMService : IService
    {
        Task<IEnumerable<CMBankList>> GetCMBankListForAPAsync();
    }
}
