using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The AR Customer List record, with the fields the services use.
    /// </summary>
    public class ARCustomerList
    {
        /// <summary>Gets or sets the customer code.</summary>
        public string Customer { get; set; }

        /// <summary>Gets or sets the customer's name.</summary>
        public string Name { get; set; }

    }
}
