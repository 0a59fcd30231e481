using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a CMT Batch record.
    /// </summary>
    public class CMTBatchKey
    {
        /// <summary>Gets or sets the application of origin.</summary>
        public string ApplicationofOrigin { get; set; }

        /// <summary>Gets or sets the batch.</summary>
        public string Batch { get; set; }
    }
}
