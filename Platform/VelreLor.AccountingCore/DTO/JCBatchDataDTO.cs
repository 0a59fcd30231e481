using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JC batch data DTO.
    /// </summary>
    public class JCBatchDataDTO
    {
        /// <summary>
        /// Gets or sets the batch.
        /// </summary>
        public JCBatch Batch { get; set; }

        /// <summary>
        /// Gets or sets the line number.
        /// </summary>
        public int LineNumber { get; set; }

        /// <summary>
        /// Gets or sets the transaction run.
        /// </summary>
        public uint TransactionRun { get; set; }

        /// <summary>
        /// Gets or sets the transaction sequence.
        /// </summary>
        public uint TransactionSequence { get; set; }
    }
}
