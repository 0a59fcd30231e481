using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// CN Contract Description record as the services use it.
    /// </summary>
    public class CNContractDescription : EntityBase<string>
    {
        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }
    }
}
