namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The email settings DTO.
    /// </summary>
    public class EmailSettingsDTO
    {
        /// <summary>
        /// Gets or sets the account name.
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// Gets or sets the account password.
        /// </summary>
        public string AccountPassword { get; set; }

        /// <summary>
        /// Gets or sets the cc to default.
        /// </summary>
        public string CcToDefault { get; set; }

        /// <summary>
        /// Gets or sets the default sender email.
        /// </summary>
        public string DefaultSenderEmail { get; set; }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Gets or sets the SMTP server.
        /// </summary>
        public string SMTPServer { get; set; }

        /// <summary>
        /// Gets or sets the use SMTP.
        /// </summary>
        public string UseSMTP { get; set; }

        /// <summary>
        /// Gets or sets the use tls.
        /// </summary>
        public bool UseTls { get; set; }
    }
}
