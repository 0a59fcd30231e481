using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ Transmittal record.
    /// </summary>
    public class PJTransmittalKey
    {
        /// <summary>Gets or sets the transmittal index.</summary>
        public double TransmittalIndex { get; set; }
    }
}
