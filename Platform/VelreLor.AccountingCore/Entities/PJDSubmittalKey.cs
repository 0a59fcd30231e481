using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJD Submittal record.
    /// </summary>
    public class PJDSubmittalKey
    {
        /// <summary>Gets or sets the submittal index.</summary>
        public double SubmittalIndex { get; set; }
    }
}
