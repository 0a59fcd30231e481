using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a JCM Commitment record.
    /// </summary>
    public class JCMCommitmentKey
    {
        /// <summary>Gets or sets the commitment.</summary>
        public string Commitment { get; set; }
    }
}
