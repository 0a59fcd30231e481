using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// CMM Settings record as the services use it.
    /// </summary>
    public class CMMSettings
    {
        /// <summary>Gets or sets the multiple cash accounts.</summary>
        public bool Multiple_Cash_Accounts { get; set; }
    }
}
