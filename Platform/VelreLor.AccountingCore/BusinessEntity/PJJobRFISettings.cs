using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The PJ Job RFI Settings record, with the fields the services use.
    /// </summary>
    public class PJJobRFISettings
    {
        /// <summary>Gets or sets the rfi days to respond.</summary>
        public int RFIDaysToRespond { get; set; }

        /// <summary>Gets or sets the rfi default to.</summary>
        public string RFIDefaultTo { get; set; }
    }
}
