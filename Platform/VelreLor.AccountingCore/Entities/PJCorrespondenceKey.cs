using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ Correspondence record.
    /// </summary>
    public class PJCorrespondenceKey
    {
        /// <summary>Gets or sets the correspondence index.</summary>
        public double Correspondence_Index { get; set; }
    }
}
