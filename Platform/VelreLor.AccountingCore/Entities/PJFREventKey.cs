using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Event record.
    /// </summary>
    public class PJFREventKey
    {
        /// <summary>Gets or sets the event index.</summary>
        public double Event_Index { get; set; }
    }
}
