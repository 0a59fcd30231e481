using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services.Common
{
    /// <summary>
    /// Security role search that returns one page of results in a LookupResponse.
    /// </summary>
    public interface IRoleSQLService
    {
        /// <summary>
        /// Gets a list of security roles matching the search criteria.
        /// </summary>
        /// <param name="dto">Specifies the criteria to apply in search, and paging parameters.</param>
        /// <returns>Returns a list of security roles matching the search criteria.</returns>
        LookupResponse<SecurityRole> GetRoleList(RoleListDTO dto);
    }
}
