using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The transaction entry type values the services name.
    /// </summary>
    public enum TransactionEntryType
    {
        /// <summary>Change Management.</summary>
        ChangeManagement = 0,
    }
}
