using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ Job JCL Id record.
    /// </summary>
    public class PJJobJCLIdKey
    {
        /// <summary>Gets or sets the job index.</summary>
        public double Job_Index { get; set; }
    }
}
