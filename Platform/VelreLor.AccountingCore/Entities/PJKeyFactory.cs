using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Key Factory record, with the fields the services use.
    /// </summary>
    public class PJKeyFactory : EntityBase<PJKeyFactoryKey>
    {
        /// <summary>Gets or sets the last index.</summary>
        public double LastIndex { get; set; }
    }
}
