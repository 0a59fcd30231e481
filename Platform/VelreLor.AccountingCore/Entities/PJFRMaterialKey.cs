using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Material record.
    /// </summary>
    public class PJFRMaterialKey
    {
        /// <summary>Gets or sets the material index.</summary>
        public double Material_Index { get; set; }
    }
}
