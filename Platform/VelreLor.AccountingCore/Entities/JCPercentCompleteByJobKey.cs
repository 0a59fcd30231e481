using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a JC Percent Complete By Job record.
    /// </summary>
    public class JCPercentCompleteByJobKey
    {
        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }
    }
}
