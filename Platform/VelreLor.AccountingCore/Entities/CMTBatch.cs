using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The CMT Batch record, with the fields the services use.
    /// </summary>
    public class CMTBatch
    {
        /// <summary>Gets or sets the applicationof origin.</summary>
        public string ApplicationofOrigin { get; set; }

        /// <summary>Gets or sets the batch.</summary>
        public string Batch { get; set; }

        /// <summary>Gets or sets the batch description.</summary>
        public string BatchDescription { get; set; }

        /// <summary>Gets or sets the batch source.</summary>
        public Source BatchSource { get; set; }

        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the dp original location.</summary>
        public string DPOriginalLocation { get; set; }

        /// <summary>Gets or sets the source description.</summary>
        public string SourceDescription { get; set; }

        /// <summary>
        /// Where a cash management batch comes from.
        /// </summary>
        public enum Source
        {
            /// <summary>Client.</summary>
            Client,
        }
    }
}
