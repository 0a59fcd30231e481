namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// A security role of the company, as the job's security ID lists it.
    /// </summary>
    public class SecurityRolesList
    {
        /// <summary>The role's ID (a GUID as text; a job's SecurityID holds it).</summary>
        public string Guid { get; set; }

        /// <summary>The role's name.</summary>
        public string Role { get; set; }

        /// <summary>The role's description.</summary>
        public string Description { get; set; }
    }
}
