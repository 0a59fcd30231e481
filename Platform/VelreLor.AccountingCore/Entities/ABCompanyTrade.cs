using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The AB Company Trade record, with the fields the services use.
    /// </summary>
    public class ABCompanyTrade
    {
        /// <summary>Gets or sets the company contact id.</summary>
        public string Company_Contact_ID { get; set; }
    }
}
