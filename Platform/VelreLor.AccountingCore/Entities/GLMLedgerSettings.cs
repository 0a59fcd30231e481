using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// GLM Ledger Settings record as the services use it.
    /// </summary>
    public class GLMLedgerSettings
    {
        /// <summary>Gets or sets the activity summarization.</summary>
        public short Activity_Summarization { get; set; }
    }
}
