namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJFR observation prefill list DTO.
    /// </summary>
    public class PJFRObservationPrefillListDTO<T>
    {
        /// <summary>
        /// Gets or sets the FRID.
        /// </summary>
        public double FRID { get; set; }

        /// <summary>
        /// Gets or sets the prefill list.
        /// </summary>
        public T PrefillList { get; set; }
    }
}
