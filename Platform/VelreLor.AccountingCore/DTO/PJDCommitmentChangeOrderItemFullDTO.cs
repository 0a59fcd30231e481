using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD commitment change order item full DTO.
    /// </summary>
    public class PJDCommitmentChangeOrderItemFullDTO
    {
        /// <summary>
        /// Gets or sets the commitment CO item.
        /// </summary>
        public PJDCommitmentChangeOrderItemDTO CommitmentCOItem { get; set; }

        /// <summary>
        /// Gets or sets the commitment type.
        /// </summary>
        public CommitmentType? CommitmentType { get; set; }

        /// <summary>
        /// Gets or sets the commitment type text.
        /// </summary>
        public string CommitmentTypeText { get; set; }

        /// <summary>
        /// Gets or sets the from contact ID.
        /// </summary>
        public string FromContactID { get; set; }

        /// <summary>
        /// Gets or sets the job description.
        /// </summary>
        public string JobDescription { get; set; }

        /// <summary>
        /// Gets or sets the to contact ID.
        /// </summary>
        public string ToContactID { get; set; }

        /// <summary>
        /// Gets or sets the vendor name.
        /// </summary>
        public string VendorName { get; set; }
    }
}
