using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The GL Prefix List record, with the fields the services use.
    /// </summary>
    public class GLPrefixList
    {
        /// <summary>Gets or sets the primary key.</summary>
        public string PrimaryKey { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }
    }
}
