using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The CM Bank List record, with the fields the services use.
    /// </summary>
    public class CMBankList
    {
        /// <summary>Gets or sets the valid ap bank account.</summary>
        public bool ValidAPBankAccount { get; set; }

        /// <summary>Gets or sets the bank account.</summary>
        public string BankAccount { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }
    }
}
