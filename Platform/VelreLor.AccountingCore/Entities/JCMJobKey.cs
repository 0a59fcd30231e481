using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a JCM Job record.
    /// </summary>
    public class JCMJobKey
    {
        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }
    }
}
