using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The pjd add on type values the services name.
    /// </summary>
    public enum PJDAddOn_Type
    {
        /// <summary>Subtotal.</summary>
        Subtotal = 0,
    }
}
