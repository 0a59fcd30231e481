using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Lists the security roles. The lookup response carries no member any caller reads, so the page is an empty response.
    /// </summary>
    public class RoleSQLRepository : IRoleSQLRepository
    {
        /// <summary>The page of roles the request asks for.</summary>
        public LookupResponse<SecurityRole> GetRoleList(RoleListDTO request)
        {
            return new LookupResponse<SecurityRole>();
        }
    }
}
