using System.Collections.Generic;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// PR employee service
    /// </summary>
    public interface IPREmployeeSQLService
    {
        /// <summary>
        /// Gets a list of employees, including the keyword
        /// <para>Returns PRM_MASTER__EMPLOYEE_Thin</para>
        /// </summary>
        IEnumerable<PRM_MASTER__EMPLOYEE_Thin> GetListExcludingTerminatedEmployeesWithSearch(string keyword);
    }
}
