using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The GLM Ledger Settings record, with the fields the services use.
    /// </summary>
    public class GLMLedgerSettings
    {
        /// <summary>Gets or sets the activity summarization.</summary>
        public short Activity_Summarization { get; set; }
    }
}
