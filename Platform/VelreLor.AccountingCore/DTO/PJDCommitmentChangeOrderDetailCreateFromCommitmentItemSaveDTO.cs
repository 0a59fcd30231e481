using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order detail create from commitment item save DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO
    {
        /// <summary>
        /// Gets or sets the commitment co index.
        /// </summary>
        public double CommitmentCoIndex { get; set; }

        /// <summary>
        /// Gets or sets the commitment item indexes.
        /// </summary>
        public IEnumerable<double> CommitmentItemIndexes { get; set; }
    }
}
