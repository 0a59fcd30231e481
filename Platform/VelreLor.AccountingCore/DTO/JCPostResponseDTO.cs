using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JC post response DTO.
    /// </summary>
    public class JCPostResponseDTO
    {
        /// <summary>
        /// Gets or sets the journal path.
        /// </summary>
        public string JournalPath { get; set; }

        /// <summary>
        /// Gets or sets the post error.
        /// </summary>
        public string PostError { get; set; }

        /// <summary>
        /// Gets or sets the post status.
        /// </summary>
        public JCPostStatus PostStatus { get; set; }
    }
}
