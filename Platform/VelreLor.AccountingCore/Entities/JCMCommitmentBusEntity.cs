using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JCM Commitment Bus Entity record, with the fields the services use.
    /// </summary>
    public class JCMCommitmentBusEntity
    {
        /// <summary>Gets or sets the commitment.</summary>
        public JCMCommitment Commitment { get; set; }

        /// <summary>Gets or sets the vendor name.</summary>
        public string VendorName { get; set; }
    }
}
