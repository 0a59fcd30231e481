namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The role list DTO.
    /// </summary>
    public class RoleListDTO
    {
        /// <summary>
        /// Gets or sets the skip.
        /// </summary>
        public int Skip { get; set; }

        /// <summary>
        /// Gets or sets the take.
        /// </summary>
        public int Take { get; set; }
    }
}
