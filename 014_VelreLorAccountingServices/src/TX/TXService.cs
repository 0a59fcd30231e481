/*
 * Returns the full tax group list asynchronously: the constructor resolves the tax group list
 * repository from the Unity container once, and the async method runs its synchronous fetch on the
 * thread pool and awaits it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;
using Unity;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.TX;

namespace VelreLor.AccountingServices.TX
{
    public class TXService : ITXService, IService
    {
        private ITXTaxGroupListRepository _txTaxGroupListRepository;

        public TXService(IUnityContainer container)
        {
            _txTaxGroupListRepository = container.Resolve<ITXTaxGroupListRepository>();
        }

        public async Task<IEnumerable<TXTaxGroupList>> GetAllTXTaxGroupListAsync()
        {
            return await Task.Run(() => _txTaxGroupListRepository.GetAllTXTaxGroupList());
        }
    }
}
