using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The TS Custom List record, with the fields the services use.
    /// </summary>
    public class TSCustomList
    {
        /// <summary>Gets or sets the default.</summary>
        public string Default { get; set; }

        /// <summary>Gets or sets the list.</summary>
        public IEnumerable<string> List { get; set; }
    }
}
