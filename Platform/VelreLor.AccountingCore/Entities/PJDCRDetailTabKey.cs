using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJDCR Detail Tab record.
    /// </summary>
    public class PJDCRDetailTabKey
    {
        /// <summary>Gets or sets the change request index.</summary>
        public double Change_Request_Index { get; set; }
    }
}
