using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The CMT Cash Detail record, with the fields the services use.
    /// </summary>
    public class CMTCashDetail
    {
        /// <summary>Gets or sets the accounting date.</summary>
        public DateTime AccountingDate { get; set; }

        /// <summary>Gets or sets the applicationof origin.</summary>
        public string ApplicationofOrigin { get; set; }

        /// <summary>Gets or sets the bank account.</summary>
        public string BankAccount { get; set; }

        /// <summary>Gets or sets the batch.</summary>
        public string Batch { get; set; }

        /// <summary>Gets or sets the tran sequence.</summary>
        public string TranSequence { get; set; }

        /// <summary>
        /// The task type values the services name.
        /// </summary>
        public enum TaskType
        {
        }
    }
}
