using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The add-on line types the services name, numbered as the change request calculator reads them (JCDAddOnType).
    /// </summary>
    public enum PJDAddOn_Type
    {
        /// <summary>Subtotal.</summary>
        Subtotal = 2,
    }
}
