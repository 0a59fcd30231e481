using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The CN Contract Item Derived record, with the fields the services use.
    /// </summary>
    public class CNContractItemDerived
    {
        /// <summary>Gets or sets the contract.</summary>
        public string Contract { get; set; }

        /// <summary>Gets or sets the contract item.</summary>
        public string ContractItem { get; set; }
    }
}
