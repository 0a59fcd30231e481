using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJRFI record.
    /// </summary>
    public class PJRFIKey
    {
        /// <summary>Gets or sets the rfi index.</summary>
        public double RFI_Index { get; set; }
    }
}
