using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ Change Order record.
    /// </summary>
    public class PJChangeOrderKey
    {
        /// <summary>Gets or sets the change order index.</summary>
        public double Change_Order_Index { get; set; }
    }
}
