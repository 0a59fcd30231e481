using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JC Batch record, with the fields the services use.
    /// </summary>
    public class JCBatch : EntityBase<JCBatchKey>
    {
        /// <summary>Gets or sets the transactions.</summary>
        public uint Transactions { get; set; }

        /// <summary>Gets or sets the amount.</summary>
        public double Amount { get; set; }

        /// <summary>Gets or sets the amount posted.</summary>
        public double AmountPosted { get; set; }

        /// <summary>Gets or sets the applicationof origin.</summary>
        public string ApplicationofOrigin { get; set; }

        /// <summary>Gets or sets the batch.</summary>
        public string Batch { get; set; }

        /// <summary>Gets or sets the batch description.</summary>
        public string BatchDescription { get; set; }

        /// <summary>Gets or sets the batch type.</summary>
        public int BatchType { get; set; }

        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the source.</summary>
        public int Source { get; set; }

        /// <summary>Gets or sets the source description.</summary>
        public string SourceDescription { get; set; }

        /// <summary>Gets or sets the transactions posted.</summary>
        public uint TransactionsPosted { get; set; }
    }
}
