namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The APM tax group DTO.
    /// </summary>
    public class APMTaxGroupDTO
    {
        /// <summary>Gets or sets the tax group.</summary>
        public string TaxGroup { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }
    }
}
