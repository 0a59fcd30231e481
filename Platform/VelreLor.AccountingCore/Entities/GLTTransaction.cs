using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The GLT Transaction record, with the fields the services use.
    /// </summary>
    public class GLTTransaction : EntityBase<GLTTransactionKey>
    {
        /// <summary>Gets or sets the application of origin.</summary>
        public string Application_of_Origin { get; set; }

        /// <summary>Gets or sets the account.</summary>
        public string Account { get; set; }

        /// <summary>Gets or sets the accounting date.</summary>
        public DateTime? Accounting_Date { get; set; }

        /// <summary>Gets or sets the journal.</summary>
        public byte Journal { get; set; }

        /// <summary>Gets or sets the credit.</summary>
        public double Credit { get; set; }

        /// <summary>Gets or sets the debit.</summary>
        public double Debit { get; set; }

        /// <summary>Gets or sets the transaction desc.</summary>
        public string Transaction_Desc { get; set; }

        /// <summary>Gets or sets the reference 1.</summary>
        public string Reference_1 { get; set; }

        /// <summary>Gets or sets the reference 2.</summary>
        public string Reference_2 { get; set; }

        /// <summary>Gets or sets the run number.</summary>
        public uint Run_Number { get; set; }

        /// <summary>Gets or sets the sequence number.</summary>
        public uint Sequence_Number { get; set; }
    }
}
