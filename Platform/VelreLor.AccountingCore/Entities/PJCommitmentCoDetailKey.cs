using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ Commitment Co Detail record.
    /// </summary>
    public class PJCommitmentCoDetailKey
    {
        /// <summary>Gets or sets the commitment co detail indx.</summary>
        public double CommitmentCODetailIndx { get; set; }
    }
}
