using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PRX Local Tax Group record, with the fields the services use.
    /// </summary>
    public class PRXLocalTaxGroup
    {
        /// <summary>Gets or sets the local tax group.</summary>
        public string Tax_Group { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

    }
}
