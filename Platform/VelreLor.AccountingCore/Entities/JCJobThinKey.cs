using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a JC Job Thin record.
    /// </summary>
    public class JCJobThinKey
    {
        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }
    }
}
