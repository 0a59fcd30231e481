using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJD Commitment Change Order record.
    /// </summary>
    public class PJDCommitmentChangeOrderKey
    {
        /// <summary>Gets or sets the commitment co index.</summary>
        public double Commitment_CO_Index { get; set; }
    }
}
