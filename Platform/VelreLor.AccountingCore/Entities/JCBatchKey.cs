using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a JC Batch record.
    /// </summary>
    public class JCBatchKey
    {
        /// <summary>Gets or sets the applicationof origin.</summary>
        public string ApplicationofOrigin { get; set; }

        /// <summary>Gets or sets the batch.</summary>
        public string Batch { get; set; }

        /// <summary>Gets or sets the source.</summary>
        public string Source { get; set; }
    }
}
