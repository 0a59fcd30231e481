/*
 * Handles role list requests: it checks the request with the validator resolved from the Unity
 * container, then returns the repository's lookup result.
 */
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;

namespace VelreLor.AccountingServices.Services.Common
{
    public class RoleSQLService : IRoleSQLService
    {
        private readonly IRoleSQLRepository _repository;
        private readonly IRoleSQLServiceValidator _validator;

        public RoleSQLService(IUnityContainer container)
        {
           _repository = container.Resolve<IRoleSQLRepository>();
           _validator = container.Resolve<IRoleSQLServiceValidator>();
        }
        public LookupResponse<SecurityRole> GetRoleList(RoleListDTO dto)
        {
            // The validator's return value is not used, so only an exception from it can stop the
            // repository call.
            _validator.ValidateRoleListDTO(dto);
            return _repository.GetRoleList(dto);
        }

    }
}
