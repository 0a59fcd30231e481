using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a GLT Transaction record.
    /// </summary>
    public class GLTTransactionKey
    {
        /// <summary>Gets or sets the account.</summary>
        public string Account { get; set; }

        /// <summary>Gets or sets the accounting date.</summary>
        public DateTime Accounting_Date { get; set; }

        /// <summary>Gets or sets the journal.</summary>
        public byte Journal { get; set; }

        /// <summary>Gets or sets the run number.</summary>
        public uint Run_Number { get; set; }

        /// <summary>Gets or sets the sequence number.</summary>
        public uint Sequence_Number { get; set; }
    }
}
