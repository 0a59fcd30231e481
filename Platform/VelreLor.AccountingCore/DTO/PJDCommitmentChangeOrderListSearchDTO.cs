using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order list search DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderListSearchDTO
    {
        /// <summary>
        /// Gets or sets the statuses.
        /// </summary>
        public List<string> Statuses { get; set; }
    }
}
