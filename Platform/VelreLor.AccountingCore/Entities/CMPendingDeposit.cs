using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The CM Pending Deposit record, with the fields the services use.
    /// </summary>
    public class CMPendingDeposit : EntityBase<CMPendingDepositKey>
    {
        /// <summary>Gets or sets the applicationof origin.</summary>
        public string ApplicationofOrigin { get; set; }

        /// <summary>Gets or sets the bank account.</summary>
        public string BankAccount { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the deposit date.</summary>
        public DateTime DepositDate { get; set; }

        /// <summary>Gets or sets the deposit id.</summary>
        public string DepositID { get; set; }
    }
}
