using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The GL Prefix record, with the fields the services use.
    /// </summary>
    public class GLPrefix
    {
        /// <summary>Gets or sets the fiscal entity level.</summary>
        public short FiscalEntityLevel { get; set; }
    }
}
