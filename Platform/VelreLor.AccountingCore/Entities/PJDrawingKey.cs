using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ Drawing record.
    /// </summary>
    public class PJDrawingKey
    {
        /// <summary>Gets or sets the drawing index.</summary>
        public double Drawing_Index { get; set; }
    }
}
