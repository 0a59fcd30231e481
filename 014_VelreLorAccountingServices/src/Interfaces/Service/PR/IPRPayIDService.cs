using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PR
{
    /// <summary>
    /// Public-facing API that will encapsulate all core and server side logic related to the PRSPay table
    /// <para><see cref="ICRUDService{TEntity,TKey}"/></para>
    /// </summary>
    public interface IPRPayIDService : ICRUDService<PRSPay, PRSPayKey>
    {

        /// <summary>
        /// Gets a list from PayIDs where PayType is less than 
        /// specified value and Salary matches specified boolean.
        /// <para><see cref="PRSPay"/></para>
        /// </summary>
        /// <param name="value"></param>
        /// <param name="salary"></param>
        /// <returns>(IEnumerable)</returns>
        IEnumerable<PRSPay> GetListWherePayTypeLessThanValueAndSalaryBoolean(int value, bool salary);

        /// <summary>
        /// Gets a list from PayIDs where PayType is less than 
        /// specified value and Salary matches specified boolean.
        /// <para><see cref="PRSPay"/></para>
        /// </summary>
        /// <param name="value"></param>
        /// <param name="salary"></param>
        /// <param name="take"></param>
        /// <returns>(IEnumerable)</returns>
        IEnumerable<PRSPay> GetListWherePayTypeLessThanValueAndSalaryBoolean(int value, bool salary, int take);

        /// <summary>   
        /// Gets the selectListItemModel for Pay IDs.
        /// </summary>
        /// <returns></returns>
        IEnumerable<PRPayIDListItem> GetPayIDSelectList();
    }
}
