/*
 * Checks a role list request and throws ValidationException at the first problem: a null DTO, then
 * a negative Skip, then a negative Take. Zero passes for both, so Skip 0 with Take 0 is accepted.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.StoredProcedureParameters;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Helpers;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.DTO;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Validator
{
    public class RoleSQLServiceValidator : IRoleSQLServiceValidator
    {

        public void ValidateRoleListDTO(RoleListDTO dto)
        {
            if (dto == null)
            {
                // The single-argument ValidationException form is used here, with only the
                // formatted message.
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    "RoleListDTO"));
            }

            // Checking stops at the first failure, so a DTO with both Skip and Take negative
            // reports only Skip.
            if (dto.Skip < 0)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    "Skip"));
            }

            if (dto.Take < 0)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    "Take"));
            }            
        }
    }
}
