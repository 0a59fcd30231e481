namespace VelreLor.LicenseAdmin.Core.Entities
{
    /// <summary>
    /// The registration of the licence: the client id and the registered name.
    /// </summary>
    public class RegistrationInfo
    {
        /// <summary>
        /// Creates a registration.
        /// </summary>
        public RegistrationInfo(string clientId, string registrationName)
        {
            ClientId = clientId;
            RegistrationName = registrationName;
        }

        /// <summary>
        /// The client id.
        /// </summary>
        public string ClientId { get; }

        /// <summary>
        /// The registered name.
        /// </summary>
        public string RegistrationName { get; }
    }
}
