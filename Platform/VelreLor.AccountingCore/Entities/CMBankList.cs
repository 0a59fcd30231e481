using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// CM Bank List record as the services use it.
    /// </summary>
    public class CMBankList
    {
        /// <summary>Gets or sets the valid ap bank account.</summary>
        public bool ValidAPBankAccount { get; set; }
    }
}
