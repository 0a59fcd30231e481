namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JCM extra list DTO.
    /// </summary>
    public class JCMExtraListDTO
    {
        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public string JobIndex { get; set; }
    }
}
