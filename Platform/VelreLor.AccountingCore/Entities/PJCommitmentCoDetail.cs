using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Commitment Co Detail record, with the fields the services use.
    /// </summary>
    public class PJCommitmentCoDetail : EntityBase<PJCommitmentCoDetailKey>
    {
        /// <summary>Gets or sets the change request detl index.</summary>
        public double ChangeRequestDetlIndex { get; set; }

        /// <summary>Gets or sets the change request index.</summary>
        public double ChangeRequestIndex { get; set; }

        /// <summary>Gets or sets the commitment co index.</summary>
        public double CommitmentCOIndex { get; set; }
    }
}
