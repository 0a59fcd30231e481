using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Visitor record.
    /// </summary>
    public class PJFRVisitorKey
    {
        /// <summary>Gets or sets the visitor index.</summary>
        public double Visitor_Index { get; set; }
    }
}
