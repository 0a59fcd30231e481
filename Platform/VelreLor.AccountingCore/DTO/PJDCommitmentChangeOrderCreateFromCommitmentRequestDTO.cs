using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order create from commitment request DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO
    {
        /// <summary>
        /// Gets or sets the change request detail id list.
        /// </summary>
        public List<double> ChangeRequestDetailIdList { get; set; }

        /// <summary>
        /// Gets or sets the commitment.
        /// </summary>
        public string Commitment { get; set; }
    }
}
