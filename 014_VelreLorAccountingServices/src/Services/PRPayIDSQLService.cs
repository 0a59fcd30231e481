/*
 * Returns thin pay ID rows from a repository resolved from the Unity container, either the full
 * list or the list for field reports, passing each call through without filtering.
 */
using System.Collections.Generic;
using Unity;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingServices.Interfaces.Services;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services
{
    public class PRPayIDSQLService : IPRPayIDSQLService
    {
        private readonly IPRPayIDSQLRepository _repository;
        public PRPayIDSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IPRPayIDSQLRepository>();
        }

        public IEnumerable<PRS_SYSTEM__PAY_Thin> GetList()
        {
            return _repository.GetList();
        }

        public IEnumerable<PRS_SYSTEM__PAY_Thin> GetListForFieldReports()
        {
            return _repository.GetListForFieldReports();
        }
    }
}
