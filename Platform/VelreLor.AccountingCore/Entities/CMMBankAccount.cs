using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The CMM Bank Account record, with the fields the services use.
    /// </summary>
    public class CMMBankAccount
    {
        /// <summary>Gets or sets the bank account (the key).</summary>
        public string BankAccount { get; set; }

        /// <summary>Gets or sets the valid rm bank account.</summary>
        public bool ValidRMBankAccount { get; set; }

        /// <summary>Gets or sets the general cash account.</summary>
        public string GeneralCashAccount { get; set; }

        /// <summary>Gets or sets the multiple cash accounts.</summary>
        public bool MultipleCashAccounts { get; set; }

        /// <summary>Gets or sets the rm cash account base.</summary>
        public string RMCashAccountBase { get; set; }

        /// <summary>Gets or sets the rm use base cash account.</summary>
        public bool RMUseBaseCashAccount { get; set; }
    }
}
