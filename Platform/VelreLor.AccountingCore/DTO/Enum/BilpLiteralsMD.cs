namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// Literal values of the change request data, grouped by field.
    /// </summary>
    public static class BilpLiteralsMD
    {
        /// <summary>
        /// The pricing methods of a change request (0 is markup percentage).
        /// </summary>
        public enum PricingMethod : short
        {
            /// <summary>Lump sum.</summary>
            LumpSum = 1,
            /// <summary>Time and materials.</summary>
            TimeAndMaterial = 2
        }
    }
}
