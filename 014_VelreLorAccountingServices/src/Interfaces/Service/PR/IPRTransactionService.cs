using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PR
{
    /// <summary>
    /// Public-facing API that will encapsulate all core and server side logic related to the PR transaction
    /// </summary>
    public interface IPRTransactionService
    {
		/// <summary>
		/// Process transactions using IPRTransaction
		/// </summary>
		/// <param name="prTransactions">(enumerable)</param>
		/// <param name="batchApplication">(text)</param>
		/// <param name="task">(text)</param>
		/// <returns></returns>
		IEnumerable<PRTransaction> ProcessTransactions(IEnumerable<PRTransaction> prTransactions, string batchApplication, string task);
    }
}
