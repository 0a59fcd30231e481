using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ Change Request Detail record.
    /// </summary>
    public class PJChangeRequestDetailKey
    {
        /// <summary>Gets or sets the change request detail index.</summary>
        public double Change_Request_Detail_Index { get; set; }
    }
}
