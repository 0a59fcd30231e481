using System.Collections.Generic;
using System.Linq;
using Sage.Business.Security;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Lists the company's security roles (<see cref="SecuritySetup"/>: Security/security.xml), by name.
    /// </summary>
    public class RoleSQLRepository : IRoleSQLRepository
    {
        /// <summary>The page of roles the request asks for (a take of zero takes every role).</summary>
        public LookupResponse<SecurityRole> GetRoleList(RoleListDTO request)
        {
            List<SecurityRole> roles = new SecuritySetup().GetRoles().Select(r => new SecurityRole { Guid = r.Item1, Role = r.Item2, Description = r.Item3 })
                .OrderBy(r => r.Role, System.StringComparer.OrdinalIgnoreCase).ToList();
            IEnumerable<SecurityRole> page = roles.Skip(request.Skip);
            return new LookupResponse<SecurityRole> { Items = (request.Take > 0 ? page.Take(request.Take) : page).ToList(), TotalCount = roles.Count };
        }
    }
}
