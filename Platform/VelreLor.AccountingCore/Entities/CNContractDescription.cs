using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The CN Contract Description record, with the fields the services use.
    /// </summary>
    public class CNContractDescription : EntityBase<string>
    {
        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }
    }
}
