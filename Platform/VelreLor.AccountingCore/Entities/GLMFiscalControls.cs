using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The GLM Fiscal Controls record, with the fields the services use.
    /// </summary>
    public class GLMFiscalControls
    {
        /// <summary>True when the ledger checks accounts against their control account types.</summary>
        public bool Use_Control_Acct_Types { get; set; }
    }
}
