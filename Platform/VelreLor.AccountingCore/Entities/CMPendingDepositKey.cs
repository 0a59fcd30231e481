using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a CM Pending Deposit record.
    /// </summary>
    public class CMPendingDepositKey
    {
        /// <summary>Gets or sets the bank account.</summary>
        public string BankAccount { get; set; }

        /// <summary>Gets or sets the deposit date.</summary>
        public DateTime DepositDate { get; set; }

        /// <summary>Gets or sets the deposit id.</summary>
        public string DepositID { get; set; }
    }
}
