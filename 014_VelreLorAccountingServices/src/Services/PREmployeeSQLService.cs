/*
 * Forwards a keyword search for employees who are not terminated to a repository resolved from the
 * Unity container, with no validation or mapping; keyword and null handling rest with the
 * repository.
 */
using System.Collections.Generic;
using Unity;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingServices.Interfaces.Services;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services
{
    public class PREmployeeSQLService : IPREmployeeSQLService
    {
        private readonly IPREmployeeSQLRepository _repository;
        public PREmployeeSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IPREmployeeSQLRepository>();
        }
        public IEnumerable<PRM_MASTER__EMPLOYEE_Thin> GetListExcludingTerminatedEmployeesWithSearch(string keyword)
        {
            return _repository.GetListExcludingTerminatedEmployeesWithSearch(keyword);
        }
    }
}
