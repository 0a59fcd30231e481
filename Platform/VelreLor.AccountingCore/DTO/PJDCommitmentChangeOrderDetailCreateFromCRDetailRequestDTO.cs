using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order detail create from CR detail request DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO
    {
        /// <summary>
        /// Gets or sets the commitment.
        /// </summary>
        public string Commitment { get; set; }

        /// <summary>
        /// Gets or sets the commitment CO index.
        /// </summary>
        public double CommitmentCOIndex { get; set; }

        /// <summary>
        /// Gets or sets the CRD indexes.
        /// </summary>
        public IEnumerable<double> CRDIndexes { get; set; }
    }
}
