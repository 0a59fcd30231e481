using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// PJ Key Factory record as the services use it.
    /// </summary>
    public class PJKeyFactory : EntityBase<PJKeyFactoryKey>
    {
        /// <summary>Gets or sets the last index.</summary>
        public double LastIndex { get; set; }
    }
}
