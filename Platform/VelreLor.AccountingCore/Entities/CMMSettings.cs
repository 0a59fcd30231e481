using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The CMM Settings record, with the fields the services use.
    /// </summary>
    public class CMMSettings
    {
        /// <summary>Gets or sets the multiple cash accounts.</summary>
        public bool Multiple_Cash_Accounts { get; set; }
    }
}
