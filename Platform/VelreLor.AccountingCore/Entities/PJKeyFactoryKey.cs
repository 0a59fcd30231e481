using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ Key Factory record.
    /// </summary>
    public class PJKeyFactoryKey
    {
        /// <summary>Gets or sets the name.</summary>
        public string Name { get; set; }
    }
}
