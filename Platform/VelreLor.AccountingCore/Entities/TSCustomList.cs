using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// TS Custom List record as the services use it.
    /// </summary>
    public class TSCustomList
    {
        /// <summary>Gets or sets the default.</summary>
        public string Default { get; set; }

        /// <summary>Gets or sets the list.</summary>
        public IEnumerable<string> List { get; set; }
    }
}
