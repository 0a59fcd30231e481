using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The EQ Standard Revenue Code List record, with the fields the services use.
    /// </summary>
    public class EQStandardRevenueCodeList
    {
        /// <summary>Gets or sets the standard revenue code.</summary>
        public string Revenue_Code { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

    }
}
