namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The job spec section list DTO.
    /// </summary>
    public class JobSpecSectionListDTO
    {
        /// <summary>
        /// Gets or sets the job index.
        /// </summary>
        public double JobIndex { get; set; }
    }
}
