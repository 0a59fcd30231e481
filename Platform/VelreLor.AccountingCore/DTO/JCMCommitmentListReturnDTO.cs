using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JCM commitment list return DTO.
    /// </summary>
    public class JCMCommitmentListReturnDTO
    {
        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        public List<object> Items { get; set; }
    }
}
