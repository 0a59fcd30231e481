/*
 * Passes tax group list searches straight to a repository; the public constructor resolves that
 * repository from a Unity container, while the protected one takes it directly.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories;
using Unity;

namespace VelreLor.AccountingServices.Services
{
    public class APTaxGroupSQLService : IAPTaxGroupSQLService
    {
        private readonly IAPTaxGroupSQLRepository _repository;

        public APTaxGroupSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IAPTaxGroupSQLRepository>();
        }
        protected APTaxGroupSQLService(IAPTaxGroupSQLRepository repository)
        {
            _repository = repository;
        }

        public IEnumerable<APMTaxGroupDTO> GetList(APMTaxGroupListSearchDTO request)
        {
            // The request goes to the repository unchanged, with no validation at this layer.
            return _repository.GetList(request);
        }


    }
}
