namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The security role.
    /// </summary>
    public class SecurityRole
    {
        /// <summary>Gets or sets the role's ID (a job's security ID holds it).</summary>
        public string Guid { get; set; }

        /// <summary>Gets or sets the role's name.</summary>
        public string Role { get; set; }

        /// <summary>Gets or sets the role's description.</summary>
        public string Description { get; set; }
    }
}
