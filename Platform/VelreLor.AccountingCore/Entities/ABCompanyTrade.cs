using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// AB Company Trade record as the services use it.
    /// </summary>
    public class ABCompanyTrade
    {
        /// <summary>Gets or sets the company contact id.</summary>
        public string Company_Contact_ID { get; set; }
    }
}
