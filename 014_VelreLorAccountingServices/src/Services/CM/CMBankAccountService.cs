using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    public class CMBankAccountService : ICMBankAccountService
    {

        private readonly ICMMBankAccountRepository _cmBankAccountRepository;
        private readonly ICMMSettingsRepository _cmSettingsRepository;

        public CMBankAccountService(ICMMBankAccountRepository bankAccountRepository, ICMMSettingsRepository settingsRepository)
        {
            _cmBankAccountRepository = bankAccountRepository;
            _cmSettingsRepository = settingsRepository;
        }

        public System.Collections.Generic.IEnumerable<CMBankList> GetAllList()
        {
            return _cmBankAccountRepository.GetAllList();
        }

        /// <summary>
        /// Given bank account, returns correct GL CashAccount (either BankCash or ARUndeposited) based on multi-cash
        /// setting and app of origin
        /// </summary>
        /// <param name="bankAccountKey">Bank Account to retrieve, ex: BankAcctKey</param>
        /// <param name="clientApp">App of Origin, ex: CMAppOfOrigin.AccountReceivable</param>
        /// <returns>GL CashAccount and bool, whether or not CashAccount is multi-cash</returns>
        public Tuple<string, bool> GetGLCashAccount(string bankAccountKey, CMAppOfOrigin clientApp)
        {
            var bankAccount = _cmBankAccountRepository.Get(bankAccountKey);
            if (bankAccount != null)
            {
                var multiCashSettings = _cmSettingsRepository.Get().Multiple_Cash_Accounts;
                if (bankAccount.MultipleCashAccounts && multiCashSettings)
                {
                    if (clientApp == CMAppOfOrigin.AccountReceivable)
                    {
                        if (bankAccount.ValidRMBankAccount)
                        {
                            if (bankAccount.RMUseBaseCashAccount)
                            {
                                return new Tuple<string, bool>(bankAccount.RMCashAccountBase, true);
                            }
                            return new Tuple<string, bool>(bankAccount.GeneralCashAccount, false);
                        }
                        // A multi-cash account that is not valid for RM yields an empty account,
                        // not the general cash account.
                        return new Tuple<string, bool>(string.Empty, false);
                    }
                    throw new NotSupportedException();
                }
                
                return new Tuple<string, bool>(bankAccount.GeneralCashAccount, false);
            }
            return new Tuple<string, bool>(string.Empty, false);
        }

        /// <summary>
        /// Get a bank account by key
        /// </summary>
        /// <param name="key">Bank Account Key</param>
        /// <returns>CMMBankAccount or null</returns>
        public CMMBankAccount Get(string key)
        {
            return _cmBankAccountRepository.Get(key);
        }

        /// <summary>
        /// Load the bank account on a transaction
        /// </summary>
        /// <param name="transaction">Transaction requiring a bank account</param>
        /// <exception cref="ArgumentNullException">Transaction was null</exception>
        /// <exception cref="Exception">An error occurred while loading the bank account</exception>
        public void LoadBankForTransaction(CMTTransaction transaction)
        {
            // This only validates; nothing is assigned to the transaction. The account must exist
            // and be valid for RM.
            if (transaction == null)
            {
                throw new ArgumentNullException("transaction");
            }
            string bankAccountKey = transaction.BankAccount;
            CMMBankAccount bankAccount = Get(bankAccountKey);
            if (bankAccount == null)
            {
                throw new Exception("Enter a valid bank account");
            }
            if (!bankAccount.ValidRMBankAccount)
            {
                throw new Exception("Enter a bank account that is defined for use by RM");
            }
        }
    }
}
