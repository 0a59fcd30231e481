using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJD Commitment Change Order Detail record.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailKey
    {
        /// <summary>Gets or sets the commitment co detail index.</summary>
        public double Commitment_CO_Detail_Index { get; set; }
    }
}
