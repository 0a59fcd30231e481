using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// GL Prefix record as the services use it.
    /// </summary>
    public class GLPrefix
    {
        /// <summary>Gets or sets the fiscal entity level.</summary>
        public short FiscalEntityLevel { get; set; }
    }
}
