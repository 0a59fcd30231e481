namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The pricing methods of a change request (0 is markup percentage); also the names of the price/cost views.
    /// </summary>
    public enum PJDChangeRequestPricingMethod : short
    {
        /// <summary>Lump sum.</summary>
        LumpSum = 1,

        /// <summary>Time and materials.</summary>
        TimeAndMaterial = 2,

        /// <summary>Time and materials (the name the detail views use).</summary>
        TimeAndMaterials = TimeAndMaterial
    }
}
