namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The pricing methods of a change request as stored in its Pricing_Method field (0 is markup percentage).
    /// </summary>
    public static class PricingMethod
    {
        /// <summary>Lump sum.</summary>
        public const short LumpSum = 1;

        /// <summary>Time and materials.</summary>
        public const short TimeAndMaterials = 2;
    }
}
