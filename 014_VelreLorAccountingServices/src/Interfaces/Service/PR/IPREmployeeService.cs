using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PR
{
    /// <summary>
    /// Public-facing API that will encapsulate all core and server side logic related to the PRMEmployee table
    /// <para><see cref="ICRUDService{TEntity,TKey}"/></para>
    /// </summary>
    public interface IPREmployeeService : ICRUDService<PRMEmployee, string>
    {
        /// <summary>
        /// Gets whether or not employee exists.
        /// <para><see cref="string"/></para>
        /// </summary>
        /// <returns></returns>
        bool Exists(string employeeId);
        /// <summary>
        /// Gets a list from PREmployees
        /// <para><see cref="PRMEmployee"/></para>
        /// </summary>
        /// <returns>(IEnumerable)</returns>
        IEnumerable<PRMEmployee> GetList();
        /// <summary>
        /// Gets a list from PREmployees
        /// <para><see cref="PRMEmployee"/></para>
        /// </summary>
        /// <returns>(IEnumerable)</returns>
        IEnumerable<PRMEmployee> GetListExcludingTerminatedEmployees();
    }
}
