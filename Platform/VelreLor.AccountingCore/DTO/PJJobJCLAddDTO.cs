using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJ job JCL add DTO.
    /// </summary>
    public class PJJobJCLAddDTO
    {
        /// <summary>
        /// Gets or sets the AB contacts.
        /// </summary>
        public List<string> ABContacts { get; set; }

        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public double JobIndex { get; set; }

        /// <summary>
        /// Gets or sets the job number.
        /// </summary>
        public string JobNumber { get; set; }
    }
}
