using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// JCM Extra List For PJF record as the services use it.
    /// </summary>
    public class JCMExtraListForPJF
    {
        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }
    }
}
