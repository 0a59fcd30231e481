using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The email DTO.
    /// </summary>
    public class EmailDTO
    {
        /// <summary>
        /// Gets or sets the attachments.
        /// </summary>
        public List<string> Attachments { get; set; }

        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Gets or sets the cc.
        /// </summary>
        public List<string> Cc { get; set; }

        /// <summary>
        /// Gets or sets the from.
        /// </summary>
        public string From { get; set; }

        /// <summary>
        /// Gets or sets the global attachments.
        /// </summary>
        public List<string> GlobalAttachments { get; set; }

        /// <summary>
        /// Gets or sets the subject.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets the to.
        /// </summary>
        public List<string> To { get; set; }
    }
}
