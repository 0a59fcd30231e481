using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ Change Request Total record.
    /// </summary>
    public class PJChangeRequestTotalKey
    {
        /// <summary>Gets or sets the change request index.</summary>
        public double Change_Request_Index { get; set; }
    }
}
