using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PR
{
    /// <summary>
    /// Public-facing API that will encapsulate all core and server side logic related to the PRSPay table
    /// <para><see cref="ICRUDService{TEntity,TKey}"/></para>
    /// </summary>
    public interface IPRPayService : ICRUDService<PRSPay, PRSPayKey>
    {
        /// <summary>   
        /// Gets a list from PayIDs.
        /// </summary>
        /// <returns>(IEnumerable)</returns>
        IEnumerable<PRSPay> GetList();

        /// <summary>
        /// Gets a list from PayIDs.
        /// </summary>
        /// <param name="take"></param>
        /// <returns>(IEnumerable)</returns>
        IEnumerable<PRSPay> GetList(int take);
        }
}
