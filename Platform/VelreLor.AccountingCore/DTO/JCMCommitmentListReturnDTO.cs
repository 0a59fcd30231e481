using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The commitments found by an advanced search.
    /// </summary>
    public class JCMCommitmentListReturnDTO
    {
        /// <summary>
        /// Gets or sets the commitments found.
        /// </summary>
        public List<JCMCommitmentListItemDTO> Items { get; set; }
    }

    /// <summary>
    /// One commitment of a search result.
    /// </summary>
    public class JCMCommitmentListItemDTO
    {
        /// <summary>
        /// Gets or sets the commitment number.
        /// </summary>
        public string Commitment { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }
    }
}
