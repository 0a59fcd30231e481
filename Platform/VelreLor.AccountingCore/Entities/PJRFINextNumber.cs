using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJRFI Next Number record, with the fields the services use.
    /// </summary>
    public class PJRFINextNumber
    {
        /// <summary>Gets or sets the number.</summary>
        public string Number { get; set; }

        /// <summary>Gets or sets the rnumsrt key.</summary>
        public string RNUMSRTKey { get; set; }
    }
}
