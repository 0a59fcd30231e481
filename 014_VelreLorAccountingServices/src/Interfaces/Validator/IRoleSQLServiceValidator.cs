/*
 * Validates a role list request DTO; the check returns no value.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IRoleSQLServiceValidator
    {
        void ValidateRoleListDTO(RoleListDTO dto);
    }
}
