using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ Commitment Co record.
    /// </summary>
    public class PJCommitmentCoKey
    {
        /// <summary>Gets or sets the commitment co index.</summary>
        public double CommitmentCOIndex { get; set; }
    }
}
