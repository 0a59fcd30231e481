using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    /// <summary>
    /// Bank account lookups for cash management.
    /// </summary>
    public interface ICMBankAccountService
    {
        IEnumerable<CMBankList> GetAllList();

        /// <returns>Item1 is the GL Account Key and Item2 is if it's an active account</returns>
         System.Tuple<string, bool> GetGLCashAccount(string bankAccountKey, AccountingCore.Models.CMAppOfOrigin clientApp);

        /// <summary>
        /// Looks up a bank account by its key.
        /// </summary>
        CMMBankAccount Get(string key);

        /// <summary>
        /// Fills in bank details on the given transaction in place.
        /// </summary>
        void LoadBankForTransaction(CMTTransaction transaction);
    }
}
