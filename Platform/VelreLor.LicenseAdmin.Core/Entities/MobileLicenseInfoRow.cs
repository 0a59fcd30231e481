namespace VelreLor.LicenseAdmin.Core.Entities
{
    /// <summary>
    /// A mobile user assigned a use of a licence.
    /// </summary>
    public class MobileLicenseInfoRow
    {
        /// <summary>
        /// The licence the user is assigned to.
        /// </summary>
        public string LicenseID { get; set; }

        /// <summary>
        /// The mobile user's id.
        /// </summary>
        public string UserID { get; set; }
    }
}
