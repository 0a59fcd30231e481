using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJD Add On record.
    /// </summary>
    public class PJDAddOnKey
    {
        /// <summary>Gets or sets the addon index.</summary>
        public double Addon_Index { get; set; }
    }
}
