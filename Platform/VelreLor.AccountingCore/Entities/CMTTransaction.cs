using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The CMT Transaction record, with the fields the services use.
    /// </summary>
    public class CMTTransaction
    {
        /// <summary>Gets or sets the accounting date.</summary>
        public DateTime AccountingDate { get; set; }

        /// <summary>Gets or sets the applicationof origin.</summary>
        public string ApplicationofOrigin { get; set; }

        /// <summary>Gets or sets the bank account.</summary>
        public string BankAccount { get; set; }

        /// <summary>Gets or sets the batch.</summary>
        public string Batch { get; set; }

        /// <summary>Gets or sets the deposit date.</summary>
        public DateTime? DepositDate { get; set; }

        /// <summary>Gets or sets the deposit id.</summary>
        public string DepositID { get; set; }

        /// <summary>Gets or sets the sequence.</summary>
        public string Sequence { get; set; }
    }
}
