namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD change request pricing method values.
    /// </summary>
    public enum PJDChangeRequestPricingMethod
    {
        /// <summary>
        /// The lump sum value.
        /// </summary>
        LumpSum,
        /// <summary>
        /// The time and material value.
        /// </summary>
        TimeAndMaterial,
        /// <summary>
        /// The time and materials value.
        /// </summary>
        TimeAndMaterials
    }
}
